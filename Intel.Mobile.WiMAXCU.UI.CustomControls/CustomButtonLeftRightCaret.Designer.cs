namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomButtonLeftRightCaret
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private CustomButton CaretButton;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonLeftRightCaret));
            this.CaretButton = new CustomButton();
            this.SuspendLayout();
            // 
            // CaretButton
            // 
            this.CaretButton.AssociatedData = null;
            this.CaretButton.BackColor = System.Drawing.Color.Transparent;
            this.CaretButton.BitmapDisabled = null;
            this.CaretButton.BitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("CaretButton.BitmapNormal")));
            this.CaretButton.BitmapNormalFocus = null;
            this.CaretButton.BitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("CaretButton.BitmapPressed")));
            this.CaretButton.BitmapPressedFocus = null;
            this.CaretButton.BitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("CaretButton.BitmapRollover")));
            this.CaretButton.BitmapRolloverFocus = null;
            this.CaretButton.DrawFocusRectangle = false;
            resources.ApplyResources(this.CaretButton, "CaretButton");
            this.CaretButton.FullyTransparent = false;
            this.CaretButton.Name = "CaretButton";
            // 
            // CustomButtonLeftRightCaret
            // 
            this.Controls.Add(this.CaretButton);
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButtonLeftRightCaret";
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
