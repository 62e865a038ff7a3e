/*
 * Wraps a two-option radio button group and presents it as an On/Off switch: index 0 stands for
 * On, index 1 for Off and any other index for None. Selection changes from the group pass through
 * OnSelectionChanged, which refreshes the localised labels and then forwards the change to the
 * single delegate held in SelectionChanged. The control's size follows the group's size through
 * ResizeMe, which UpdateLabels calls whenever the label text changes.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Custom control that displays a radio button with On/Off as the two options
    /// </summary>
    [ToolboxItem(true)]
    public class CustomRadioButtonOnOff : UserControl, ICustomControl
    {
        private System.ComponentModel.IContainer components;
        private CustomRadioButtonGroup OnOffRadioButtonGroup;
        /// <summary>
        /// A single handler slot, not an event: assigning SelectionChanged replaces any earlier
        /// handler, and null means changes are not forwarded.
        /// </summary>
        private CustomRadioButtonGroup.SelectionChangedDelegate _delegateSelectionChanged;

        public CustomRadioButtonOnOff()
        {
            // The designer sets vertical orientation and placeholder labels;
            // CustomInitializeComponents runs afterwards and replaces them with the On/Off strings
            // and horizontal orientation.
            InitializeComponent();
            CustomInitializeComponents();

            // Properly set the BackColor to allow for the image to show through. 
            // Look at MSDN for more details on why this must be used.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRadioButtonOnOff));
            this.OnOffRadioButtonGroup = new CustomRadioButtonGroup();
            this.SuspendLayout();
            // 
            // OnOffRadioButtonGroup
            // 
            this.OnOffRadioButtonGroup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.OnOffRadioButtonGroup, "OnOffRadioButtonGroup");
            this.OnOffRadioButtonGroup.Labels = new string[] {
        "~TBD~",
        "~TBD~"};
            this.OnOffRadioButtonGroup.Name = "OnOffRadioButtonGroup";
            this.OnOffRadioButtonGroup.Orientation = Intel.Mobile.WiMAXCU.UI.CustomControls.RadioButtonOrientation.Vertical;
            this.OnOffRadioButtonGroup.SelectedIndex = 0;
            this.Controls.Add(this.OnOffRadioButtonGroup);
            resources.ApplyResources(this, "$this");
            this.Name = "CustomRadioButtonOnOff";
            this.ResumeLayout(false);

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

        #endregion

        private void OnSelectionChanged(object sender, SelectionArgs args)
        {
            // Labels are refreshed before the caller's handler runs, so the handler sees the
            // current text and size.
            UpdateLabels();
            
            if (_delegateSelectionChanged != null)
            {
                _delegateSelectionChanged(sender, args);
            }
        }

        /// <summary>
        /// Public override for the Radio button's OnSelectionChanged event.
        /// </summary>
        public CustomRadioButtonGroup.SelectionChangedDelegate SelectionChanged
        {
            get
            {
                return _delegateSelectionChanged;
            }

            set
            {
                _delegateSelectionChanged = value;
            }
        }

        /// <summary>
        ///  Public override for the Radio button's orientation.
        /// </summary>
        public RadioButtonOrientation Orientation
        {
            get
            {
                return OnOffRadioButtonGroup.Orientation;
            }

            set
            {
                OnOffRadioButtonGroup.Orientation = value;
            }
        }

        /// <summary>
        /// Public override for the Radio button's selected index.
        /// </summary>
        public OnOffRadioButtonState State
        {
            get
            {
                // Mapping: 0 gives On, 1 gives Off, and any other index, such as -1, gives None.
                if (OnOffRadioButtonGroup.SelectedIndex == 0)
                {
                    return OnOffRadioButtonState.On;
                }

                if (OnOffRadioButtonGroup.SelectedIndex == 1)
                {
                    return OnOffRadioButtonState.Off;
                }

                return OnOffRadioButtonState.None;
            }

            set
            {
                if (value == OnOffRadioButtonState.On)
                {
                    OnOffRadioButtonGroup.SelectedIndex = 0;
                }
                else if (value == OnOffRadioButtonState.Off)
                {
                    OnOffRadioButtonGroup.SelectedIndex = 1;
                }
                else
                {
                    // No radio button is on
                    OnOffRadioButtonGroup.SelectedIndex = -1;
                }
                
                // Setting the state also refreshes the labels, so changed strings are picked up
                // here as well.
                UpdateLabels();
            }
        }

        /// <summary>
        /// Custom initialization method called after InitializeComponent.
        /// </summary>
        private void CustomInitializeComponents()
        {
            string[] labels = {
                CustomControlStringHelper.GetString("On"),
                CustomControlStringHelper.GetString("Off")
                              };

            OnOffRadioButtonGroup.Labels = labels;
            OnOffRadioButtonGroup.Orientation = RadioButtonOrientation.Horizontal;
            OnOffRadioButtonGroup.SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Will update the radio button labels if necessary.
        /// </summary>
        private void UpdateLabels()
        {
            string[] labels =  {
                CustomControlStringHelper.GetString("On"),
                CustomControlStringHelper.GetString("Off")
                              };

            // The labels are replaced only when either string differs from what the group shows,
            // which avoids a repaint and resize on every selection. Both Labels entries must
            // exist, as CustomInitializeComponents ensures.
            if (OnOffRadioButtonGroup.Labels[0] != labels[0] ||
                OnOffRadioButtonGroup.Labels[1] != labels[1])
            {
                OnOffRadioButtonGroup.ChangeLabels(labels);
                
                this.Invalidate();
                ResizeMe();
            }
        }

        /// <summary>
        /// Public method to resize the CustomRadioButtonOnOff control.
        /// </summary>
        public void ResizeMe()
        {
            // The group is pinned to the top-left corner, so giving the control the group's size
            // contains it fully.
            OnOffRadioButtonGroup.Location = new System.Drawing.Point(0, 0);
            this.Size = OnOffRadioButtonGroup.Size;
        }
    }
}
