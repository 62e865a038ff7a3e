using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Help Button Label Pair is a custom control that displays a help label button.
    /// It is meant to have a click event specified.
    /// </summary>
    public class CustomHelpButtonLabelPair : UserControl, ICustomControl
    {
        private System.ComponentModel.Container components;
        private CustomButtonLabelPair BtnLblPair;
        
        public CustomHelpButtonLabelPair()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets text, color and the MouseUp handler
            // on the BtnLblPair created there.
            CustomInitializeComponents();

            // Properly set the BackColor to allow for the image to show through. 
            // Look at MSDN for more details on why this must be used.

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CustomHelpButtonLabelPair ) );
            this.BtnLblPair = new CustomButtonLabelPair();
            this
.SuspendLayout();
            // 
            // BtnLblPair
            // 
            this.BtnLblPair
.BackColor = System.Drawing.Color.Transparent;
            this.BtnLblPair
.ButtonBitmapDisabled = ( ( System.Drawing.Bitmap )( resources.GetObject( "BtnLblPair.ButtonBitmapDisabled" ) ) );
            this.BtnLblPair
.ButtonBitmapNormal = ( ( System.Drawing.Bitmap )( resources.GetObject( "BtnLblPair.ButtonBitmapNormal" ) ) );
            this.BtnLblPair
.ButtonBitmapPressed = ( ( System.Drawing.Bitmap )( resources.GetObject( "BtnLblPair.ButtonBitmapPressed" ) ) );
            this.BtnLblPair
.ButtonBitmapRollover = ( ( System.Drawing.Bitmap )( resources.GetObject( "BtnLblPair.ButtonBitmapRollover" ) ) );
            resources.ApplyResources( this.BtnLblPair, "BtnLblPair" );
            this.BtnLblPair
.MultiLine = false;
            this.BtnLblPair
.Name = "BtnLblPair";
            this.Controls.Add( this.BtnLblPair );
            resources.ApplyResources( this, "$this" );
            this.Name = "CustomHelpButtonLabelPair";
            this
.ResumeLayout( false );
        }
        #endregion
        /// <summary>
        /// Opens help for the given file. A null, empty or missing file shows an error box naming
        /// the file and returns without opening anything. An empty topic opens the table of
        /// contents. The help window is owned by Parent, not by this control.
        /// </summary>
        public void LaunchHelp(string helpFilename, string helpTopic)
        {
            if(string.IsNullOrEmpty(helpFilename) || !System.IO.File.Exists(helpFilename))
            {
                 MessageBox.Show(this, String.Format(CustomControlStringHelper.GetString("HelpFileNotFound"), helpFilename),
                                            CustomControlStringHelper.GetString("Error"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                return;
            }

            if(string.IsNullOrEmpty(helpTopic))
            {
                Help.ShowHelp( this.Parent, helpFilename, HelpNavigator.TableOfContents );
                return;
            }

            Help.ShowHelp( this.Parent, helpFilename, HelpNavigator.Topic, helpTopic );
        }

        /// <summary>
        /// Raises HelpBtnPressed only for a left-button release inside the inner pair's bounds
        /// while the pair is enabled. The sender passed on is the inner pair, not this control.
        /// </summary>
        private void OnBtnLblPairMouseUp(object sender, MouseEventArgs e)
        {
            if(MouseHelper.IgnoreMouseClick(e, (Control) sender, ((Control)sender).Enabled))
            {
                return;
            }

            if (HelpBtnPressed != null)
            {
                HelpBtnPressed(sender, e);
            }            
        }

        /// <summary>
        /// Initializes the global settings of the control
        /// </summary>
        private void CustomInitializeComponents()
        {
            BtnLblPair.Text = CustomControlStringHelper.GetString("Help");
            BtnLblPair.MouseUp += OnBtnLblPairMouseUp;
            BtnLblPair.ForeColor = System.Drawing.Color.FromArgb(42, 125, 193);
        }

        /// <summary>
        /// ICustomControl method that resizes the control by calling the
        /// custom button label pair's resize method
        /// </summary>
        public void ResizeMe()
        {
            // Keeps the right edge fixed while the width changes. For example, an old width of 60
            // and a new width of 80 give widthChange -20, so X moves left by 20 and the right edge
            // stays where it was.
            int oldWidth = this.Width;
            // resize the button label pair control
            BtnLblPair.ResizeMe();
            this.Size = BtnLblPair.Size;
            int widthChange = oldWidth - this.Width;
            this.Location = new System.Drawing.Point(this.Location.X + widthChange, this.Location.Y);
        }

        #region Event Delegates
          public delegate void HelpBtnPressedDelegate(object sender, MouseEventArgs e);

          // event declaration
          public event HelpBtnPressedDelegate HelpBtnPressed;
        #endregion
    }
}
