using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.BizTier;

using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public class DetailsPanel : System.Windows.Forms.UserControl
    {
        #region fields
        private System.Windows.Forms.Panel DetailsPanel_LabelValuePanel;
        private CustomButtonPushHorizBox DetailsPanel_CloseBtnBox;
        private CustomButtonPush DetailsPanel_CloseBtn;
        private CustomHelpButtonLabelPair DetailsPanel_HelpButtonLabelPair;
        private CustomLabelSeparator DetailsPanel_ButtonBarSeperator;
        private System.ComponentModel.IContainer components;
        private DetailsDialog _parentDialog;
        private int _displayedDetailCount;
        private Font _displayFont;
        private System.Windows.Forms.Label DetailsPanel_HeaderLbl;
        private Font _displayFontBold;
        private int _origHelpButtonLabelPairXLocation;
        private int _xPadding = 5;
        #endregion fields

        #region Ctor. and Dtor
        public DetailsPanel(DetailsDialog parentDialog)
        {
            _parentDialog = parentDialog;

            // This InitializeComponent call was created by the Visual Studio.NET Windows Forms Designer.
            InitializeComponent();

            // Must follow InitializeComponent because it reads the designer-set font and help pair
            // location.
            CustomInitializeComponents();

            RegisterForEvents();

            DetailsPanel_HeaderLbl.AutoSize = true;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The fonts exist after construction because CustomInitializeComponents always creates
            // them.
            if (disposing)
            {
                // fonts
                _displayFont.Dispose();
                _displayFontBold.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion ctor and dtor

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsPanel));
            this.DetailsPanel_LabelValuePanel = new System.Windows.Forms.Panel();
            this.DetailsPanel_CloseBtnBox = new CustomButtonPushHorizBox();
            this.DetailsPanel_HelpButtonLabelPair = new CustomHelpButtonLabelPair();
            this.DetailsPanel_ButtonBarSeperator = new CustomLabelSeparator();
            this.DetailsPanel_HeaderLbl = new System.Windows.Forms.Label();
            this.DetailsPanel_CloseBtn = new CustomButtonPush();
            this.DetailsPanel_CloseBtnBox.SuspendLayout();
            this.SuspendLayout();
            //
            // DetailsPanel_LabelValuePanel
            //
            resources.ApplyResources(this.DetailsPanel_LabelValuePanel, "DetailsPanel_LabelValuePanel");
            this.DetailsPanel_LabelValuePanel.Name = "DetailsPanel_LabelValuePanel";
            //
            // DetailsPanel_CloseBtnBox
            //
            this.DetailsPanel_CloseBtnBox.Controls.Add(this.DetailsPanel_CloseBtn);
            resources.ApplyResources(this.DetailsPanel_CloseBtnBox, "DetailsPanel_CloseBtnBox");
            this.DetailsPanel_CloseBtnBox.HorizontalJustification = HorizontalJustificationEnum.Right;
            this.DetailsPanel_CloseBtnBox.Name = "DetailsPanel_CloseBtnBox";
            //
            // DetailsPanel_CloseBtn
            //
            this.DetailsPanel_CloseBtn.BackColor = System.Drawing.Color.White;
            this.DetailsPanel_CloseBtn.BtnColor = PushButtonColorEnum.BlueGrey;
            this.DetailsPanel_CloseBtn.BtnDoubleEndCaps = false;
            this.DetailsPanel_CloseBtn.BtnEnabled = true;
            resources.ApplyResources(this.DetailsPanel_CloseBtn, "DetailsPanel_CloseBtn");
            this.DetailsPanel_CloseBtn.Name = "DetailsPanel_CloseBtn";
            //
            // DetailsPanel_HelpButtonLabelPair
            //
            this.DetailsPanel_HelpButtonLabelPair.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DetailsPanel_HelpButtonLabelPair, "DetailsPanel_HelpButtonLabelPair");
            this.DetailsPanel_HelpButtonLabelPair.Name = "DetailsPanel_HelpButtonLabelPair";
            //
            // DetailsPanel_ButtonBarSeperator
            //
            this.DetailsPanel_ButtonBarSeperator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DetailsPanel_ButtonBarSeperator, "DetailsPanel_ButtonBarSeperator");
            this.DetailsPanel_ButtonBarSeperator.Name = "DetailsPanel_ButtonBarSeperator";
            this.DetailsPanel_ButtonBarSeperator.TabStop = false;
            //
            // DetailsPanel_HeaderLbl
            //
            this.DetailsPanel_HeaderLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DetailsPanel_HeaderLbl, "DetailsPanel_HeaderLbl");
            this.DetailsPanel_HeaderLbl.Name = "DetailsPanel_HeaderLbl";
            //
            // DetailsPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DetailsPanel_HeaderLbl);
            this.Controls.Add(this.DetailsPanel_ButtonBarSeperator);
            this.Controls.Add(this.DetailsPanel_HelpButtonLabelPair);
            this.Controls.Add(this.DetailsPanel_CloseBtnBox);
            this.Controls.Add(this.DetailsPanel_LabelValuePanel);
            resources.ApplyResources(this, "$this");
            this.Name = "DetailsPanel";
            this.DetailsPanel_CloseBtnBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Handles all four UI events registered in RegisterForEvents and redraws the details with
        /// either real values or "not available".
        /// </summary>
        private void OnSomethingChanged(object sender, object[] eventArgs)
        {
            bool foundIt = false;

            // refresh the displayed item from the current list of available networks
            List<NetworkDisplayItem> networks = new List<NetworkDisplayItem>(NetworkHandler.AvailableNetworks);
            foreach (NetworkDisplayItem ndi in networks)
            {
                if (NetworkHandler.IsSameNetwork(ndi, _parentDialog.NDIToDisplay))
                {
                    // Swaps in the current instance of the same network so that its values are
                    // fresh. The first match wins.
                    _parentDialog.NDIToDisplay = ndi;
                    foundIt = true;
                    break;
                }
            }

            // If the network is gone, or WiMAX is not ready, or this manager is not in control, or
            // the radio is off, the rows keep their labels and each value reads
            // "InformationNotAvailable". When the network is not found, NDIToDisplay still holds
            // the previous item, so its labels are still shown.
            if (!foundIt ||
                !MediaHandler.TheMedia.WiMAXIsReady ||
                !MediaHandler.IntelCUIsInControl ||
                !AdapterHandler.TheAdapter.RadioIsOn())
            {
                ShowDetailsForItem(true);
                return;
            }

            ShowDetailsForItem(false);
        }

        private void OnCloseBtnPressed(object sender, EventArgs e)
        {
            // Hides the shared dialog without disposing it; the event registrations stay until
            // CleanUp.
            DetailsDialog.Singleton.Hide();
        }

        private void OnHelpButtonPressed(object sender, MouseEventArgs e)
        {
            // The sender is cast to Control, so this handler only suits events raised by a
            // control.
            if (MouseHelper.IgnoreMouseClick(e, (Control)sender, ((Control)sender).Enabled))
            {
                return;
            }

            LaunchHelp();
        }

        #endregion event handlers

        #region public methods

        /// <summary>
        /// Shows real values first; events later switch to "not available" as needed.
        /// </summary>
        public void InitPanel()
        {
            ShowDetailsForItem(false);
        }

        public void CleanUp()
        {
            UnregisterForEvents();
        }

        public void LaunchHelp()
        {
            OnlineHelp.LaunchHelp("/details.htm");
        }
        #endregion public methods

        #region private methods

        private void CustomInitializeComponents()
        {
            AccessibleName = "DetailsPanel";
            DetailsPanel_ButtonBarSeperator.AccessibleName = "DetailsPanel_ButtonBarSeperator";
            DetailsPanel_CloseBtn.AccessibleName = "DetailsPanel_CloseBtn";
            DetailsPanel_CloseBtnBox.AccessibleName = "DetailsPanel_CloseBtnBox";
            DetailsPanel_HeaderLbl.AccessibleName = "DetailsPanel_HeaderLbl";
            DetailsPanel_HelpButtonLabelPair.AccessibleName = "DetailsPanel_HelpButtonLabelPair";
            DetailsPanel_LabelValuePanel.AccessibleName = "DetailsPanel_LabelValuePanel";

            DetailsPanel_CloseBtn.BtnText = DetailsDlgStringHelper.GetString("DetailsPanel_CloseBtn");
            DetailsPanel_ButtonBarSeperator.Text = DashboardStringHelper.GetString("Empty");
            DetailsPanel_HeaderLbl.Text = DetailsDlgStringHelper.GetString("DetailsPanel_HeaderLbl");

            DetailsPanel_CloseBtn.Pressed += new CustomButtonPush.PressedDelegate(OnCloseBtnPressed);
            DetailsPanel_HelpButtonLabelPair.HelpBtnPressed += new CustomHelpButtonLabelPair.HelpBtnPressedDelegate(OnHelpButtonPressed);

            // Taken once, before ShowDetailsForItem moves the help pair to the right edge, so that
            // the width computed from it does not grow with each refresh.
            _origHelpButtonLabelPairXLocation = DetailsPanel_HelpButtonLabelPair.Location.X;
            
            // These fonts are derived from the panel font after InitializeComponent has applied
            // resources. This panel owns them and frees them in Dispose.
            _displayFont = new Font(Font.FontFamily, Font.Size, FontStyle.Regular);
            _displayFontBold = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);

            SizeHelper.ResizeCustomControls(Controls);
        }

        private void RegisterForEvents()
        {
            // All four events share one handler. CleanUp removes them together through
            // DeRegisterAllUIEvents.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), this, "WiMAXUI.OnNetworkListChanged");
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), this, "WiMAXUI.OnMediaStatusChanged");
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), this, "WiMAXUI.OnIntelCUControlChanged");
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), this, "WiMAXUI.OnAdapterListChanged");
        }

        private void UnregisterForEvents()
        {
            Eventing.DeRegisterAllUIEvents(this);
        }

        // all the following method is a little ugly because it tries to reuse existing
        // label/value controls and create new ones only if necessary, BUT, I'm paranoid that
        // reusing existing controls I may be missing a way to invalidate them and get their
        // dimensions to misreport.  So, there is a backup plan - if the sought for reuse controls
        // arent' present, just go ahead and recreate them.

        /// <summary>
        /// builds up the connection details dialog from the networks current details
        /// (DisplayableNetworkItem) with controls for each pieces of info about the network.
        /// </summary>
        /// <param name="showNotAvailable"></param>
        private void ShowDetailsForItem(bool showNotAvailable)
        {
            int longestLabelWidth = 0;
            int longestValueWidth = 0;
            int tallestValueHeight = 0;

            // Nothing is laid out until there is a dialog and an item to display.
            if (_parentDialog == null || _parentDialog.NDIToDisplay == null)
            {
                return;
            }

            // need to know the maximum extents for these controls so that we can resize
            // this container appropraitely
            CalculateMaxSizes(showNotAvailable, out longestLabelWidth, out longestValueWidth, out tallestValueHeight);
            // The panel holds exactly two controls per detail, a label and then a value box, so a
            // count of Details.Count * 2 means the rows built last time still fit; for example 6
            // details need 12 controls. Any other count rebuilds everything.
            if (DetailsPanel_LabelValuePanel.Controls.Count == _parentDialog.NDIToDisplay.Details.Count * 2)
            {
                // if there are enough existing label/value controls in the label value panel
                // then reuse them
                ReuseControls(showNotAvailable, longestLabelWidth, longestValueWidth);
            }
            else
            {
                // otherwise call in the patriots
                CreateNewControls(showNotAvailable, longestLabelWidth, longestValueWidth, tallestValueHeight);
            }

            // now that we know the new dimensions of the container we can adjust the location of
            // the close button and the seperator bar above it.
            this.Width = _origHelpButtonLabelPairXLocation + DetailsPanel_HelpButtonLabelPair.Width + 3;
            // The panel width is the help pair's original X plus its width plus 3; for example 200
            // + 90 + 3 = 293. Wider rows win instead, with 10 pixels to spare, which leaves 5 on
            // each side after centering.
            if (DetailsPanel_LabelValuePanel.Width > Width)
            {
                Width = DetailsPanel_LabelValuePanel.Width + 10;
            }

            // Centers the rows; for example Width 300 and rows 280 wide give X = 10.
            DetailsPanel_LabelValuePanel.Location = new Point((Width - DetailsPanel_LabelValuePanel.Width) / 2, DetailsPanel_LabelValuePanel.Location.Y);
            DetailsPanel_CloseBtnBox.Location = new Point(Width - DetailsPanel_CloseBtnBox.Width - 8, DetailsPanel_CloseBtnBox.Location.Y);
            // Makes the separator end at the close box's right edge. This reduces to CloseBtnBox.X
            // + CloseBtnBox.Width - separator X.
            DetailsPanel_ButtonBarSeperator.Width = Width - DetailsPanel_ButtonBarSeperator.Location.X - (Width - DetailsPanel_CloseBtnBox.Location.X - DetailsPanel_CloseBtnBox.Width);
            // The help pair is right-aligned 8 pixels from the edge, like the close box.
            DetailsPanel_HelpButtonLabelPair.Location = new Point(Width - DetailsPanel_HelpButtonLabelPair.Width - 8, DetailsPanel_HelpButtonLabelPair.Location.Y);

            // finally, since the parent dialog is attached to us using a container control
            // we need to instruct it to grow with us
            _parentDialog.ResizeMe();
        }

        private void CalculateMaxSizes(bool showNotAvailable, out int longestLabelWidth, out int longestValueWidth, out int tallestValueHeight)
        {
            longestLabelWidth = 0;
            longestValueWidth = 0;
            tallestValueHeight = 0;

            // calculate the parameters for the label/value controls representing the detail
            for (int i = 0; i < _parentDialog.NDIToDisplay.Details.Count; i++)
            {
                int width = 0;
                int valueHeight = 0;
                int valueWidth = 0;

                NDIDetail detail = _parentDialog.NDIToDisplay.Details[i];

                // user wants this control to state that the value is missing and intead of peeling
                // out the individual detail value, has the "InformationNotAvailable" string
                // for its display instead.  This string tho( goofy reader is reading this without
                // context) should also encompass any and all items with this detail value.  In other
                // words, the intent is to just call this method once, for the first item set and
                // to reuse this if the user navigates to another item setagain just by changing values, 
                // not label sets.
                if (showNotAvailable)
                {
                    using (Graphics g = CreateGraphics())
                    {
                        CustomLabelRoundedCorners.GetSizes(
                            g,
                            detail.Label,
                            DetailsDlgStringHelper.GetString("InformationNotAvailable"),
                            null,     // no icon
                            _displayFontBold,
                            _displayFont,
                            ref width,
                            ref valueWidth,
                            ref valueHeight);
                    }

                    // Stored widths include 10 pixels of padding, and later items are compared
                    // against that padded value. For example, label widths 80 then 85 give 90, and
                    // 85 does not replace it because it is not above 90.
                    if (width > longestLabelWidth)
                    {
                        longestLabelWidth = width + 10;
                    }							

                    if (valueWidth > longestValueWidth)
                    {
                        longestValueWidth = valueWidth + 10;
                    }

                    if (valueHeight > tallestValueHeight)
                    {
                        tallestValueHeight = valueHeight;
                    }
                }
                else
                {
                    using (Graphics g = CreateGraphics())
                    {
                        // get the longest length for these controls so that u can reallocate them all the same size
                        CustomLabelRoundedCorners.GetSizes(g,
                                                           detail.Label,
                                                           detail.Value,
                                                           detail.Icon,
                                                           _displayFontBold,
                                                           _displayFont,
                                                           ref width,
                                                           ref valueWidth,
                                                           ref valueHeight);
                    }

                    if (width > longestLabelWidth)
                    {
                        longestLabelWidth = width + 10;
                    }

                    if (valueWidth > longestValueWidth)
                    {
                        longestValueWidth = valueWidth + 10;
                    }

                    if (valueHeight > tallestValueHeight)
                    {
                        tallestValueHeight = valueHeight;
                    }

                    // for reasons beyond the scope of your senses, the longest signal string isn't
                    // necessarily known at the time this parms are calculated, so we need to
                    // go grab it and see if it's the longest.  Note that this isn't perfect - 
                    // the strings are localized so you might end up with a wider box than you need
                    // but it won't be too wide as to look funny.
                    foreach (SIGNAL_BARS bars in Enum.GetValues(typeof(SIGNAL_BARS)))
                    {
                        // Every signal-bar text is measured here so the value column is wide
                        // enough for any signal reading that arrives later through ReuseControls.
                        // Only the value width from this call is used.
                        string text = WiMAXDisplayService.Singleton.GetSignalDisplayText(bars);
                        Bitmap image = WiMAXDisplayService.Singleton.GetSmallSignalIcon(bars);
                        using (Graphics g = CreateGraphics())
                        {
                            CustomLabelRoundedCorners.GetSizes(g,
                                                               "",   /* yeah, the label's empty - don't really need one since the same two strings will be used over and over */
                                                               text,                                                               
                                                               image,
                                                               _displayFontBold,
                                                               _displayFont,
                                                               ref width,
                                                               ref valueWidth,
                                                               ref valueHeight);
                        }
                        if (valueWidth > longestValueWidth)
                        {
                            longestValueWidth = valueWidth + 10;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Controls are found by the names that CreateNewControls gave them. Only text, colours,
        /// icons, widths and X positions change here, so row heights, Y positions and the button
        /// bar stay where the last rebuild put them.
        /// </summary>
        private void ReuseControls(bool showNotAvailable, int longestLabelWidth, int longestValueWidth)
        {
            // exactly the same number of controls are enabled in the panel each time and arranged
            // the same way - label, value, label, value...  since this is true, the index to 
            // any particular control is always the same.  Note that the controls will be doubled
            // since there are two - one set of labels and one set of value controls.  The other thing
            // that is invariant is the number of details for a network item.  We key off of this
            // info to find the right controls to recycle.
            for (int i = 0; i < _parentDialog.NDIToDisplay.Details.Count; i++)
            {
                NDIDetail detail = _parentDialog.NDIToDisplay.Details[i];

                Label l = (Label)DetailsPanel_LabelValuePanel.Controls[GetLabelId(i)];
                l.Text = detail.Label;
                l.Width = longestLabelWidth;

                CustomLabelRoundedCorners clrc = (CustomLabelRoundedCorners)DetailsPanel_LabelValuePanel.Controls[GetTextBoxId(i)];
                if (showNotAvailable)
                {
                    clrc.Text = DetailsDlgStringHelper.GetString("InformationNotAvailable");
                    clrc.ForeColor = Color.Black;
                    clrc.Icon = null;
                }
                else
                {
                    clrc.Text = detail.Value;
                    clrc.ForeColor = detail.ValueForeColor;
                    clrc.Icon = detail.Icon;
                }
                clrc.Width = longestValueWidth;
                // The value column starts 5 pixels right of the label column; for example a label
                // width of 90 gives X = 95.
                clrc.Location = new Point(longestLabelWidth + _xPadding, clrc.Location.Y);

                // All rows share one width, so each pass sets the same value; for example 95 + 150
                // = 245.
                DetailsPanel_LabelValuePanel.Width = clrc.Location.X + clrc.Width;
            }
        }

        private void CreateNewControls(bool showNotAvailable, int longestLabelWidth, int longestValueWidth, int tallestValueHeight)
        {
            int y = 0;
            int deltaY = 8;
            _displayedDetailCount = 0;
            DetailsPanel_LabelValuePanel.Height = 0;

            // Starts empty so that after the rebuild the panel again holds exactly two controls
            // per detail, which the reuse check depends on.
            DetailsPanel_LabelValuePanel.Controls.Clear();

            for (int i = 0; i < _parentDialog.NDIToDisplay.Details.Count; i++)
            {
                NDIDetail detail = _parentDialog.NDIToDisplay.Details[i];

                Label l = new Label();
                l.Text = detail.Label;
                l.Name = GetLabelId(i);
                l.AccessibleName = "DetailsPanel_" + GetLabelId(i);
                l.Width = longestLabelWidth;
                l.Height = tallestValueHeight;
                l.TextAlign = ContentAlignment.MiddleRight;
                l.Location = new Point(0, y);
                l.BackColor = Color.White;
                l.Font = _displayFontBold;
                DetailsPanel_LabelValuePanel.Controls.Add(l);

                CustomLabelRoundedCorners clrc = new CustomLabelRoundedCorners();
                clrc.BackgroundColor = Color.FromArgb(210, 234, 251);
                clrc.ForeColor = detail.ValueForeColor;

                if (showNotAvailable)
                {
                    clrc.Text = DetailsDlgStringHelper.GetString("InformationNotAvailable");
                    clrc.Icon = null;
                }
                else
                {
                    clrc.Text = detail.Value;
                    clrc.Icon = detail.Icon;
                }
                clrc.Name = GetTextBoxId(i);
                clrc.AccessibleName = "DetailsPanel_" + GetTextBoxId(i);
                clrc.Width = longestValueWidth;
                clrc.Height = tallestValueHeight;
                clrc.Location = new Point(longestLabelWidth + _xPadding, y);
                clrc.Font = _displayFont;
                clrc.TabStop = false;
                // Counts up from 0 in step with i, so each value box's UniqueID equals its row
                // index.
                clrc.UniqueID = _displayedDetailCount;
                DetailsPanel_LabelValuePanel.Controls.Add(clrc);
                ++_displayedDetailCount;

                DetailsPanel_LabelValuePanel.Width = clrc.Location.X + clrc.Width;

                // Each row advances by its height plus an 8 pixel gap. The gap after the last row
                // is removed below, so 3 rows of 20 pixels give 3 * 28 - 8 = 76.
                int len = clrc.Height + deltaY;
                y += len;
                DetailsPanel_LabelValuePanel.Height += len;
            }
            DetailsPanel_LabelValuePanel.Height -= deltaY;

            int btnPadding1 = 30;  
            // The separator sits 30 pixels below the rows and the close box 40 pixels below them,
            // and the panel ends 3 pixels under the close box.
            DetailsPanel_ButtonBarSeperator.Location = new Point(DetailsPanel_ButtonBarSeperator.Location.X, DetailsPanel_LabelValuePanel.Location.Y + DetailsPanel_LabelValuePanel.Height + btnPadding1);
            int btnPadding2 = 40;  // just to make sure there's room for the help link
            DetailsPanel_CloseBtnBox.Location = new Point(DetailsPanel_CloseBtnBox.Location.X, DetailsPanel_LabelValuePanel.Location.Y + DetailsPanel_LabelValuePanel.Height + btnPadding2);
            Height = DetailsPanel_CloseBtnBox.Location.Y + DetailsPanel_CloseBtnBox.Height + 3;
        }

        /// <summary>
        /// The name must match between CreateNewControls and ReuseControls, or lookups by name find
        /// nothing.
        /// </summary>
        private string GetLabelId(int val)
        {
            return "Label" + val.ToString();
        }

        private string GetTextBoxId(int val)
        {
            return "TextBox" + val.ToString();
        }

        /// <summary>
        /// compares two network details for likeness
        /// </summary>
        /// <param name="ndi1"></param>
        /// <param name="ndi2"></param>
        /// <returns></returns>
        private bool NetworkDetailsAreIdentical(NetworkDisplayItem ndi1, NetworkDisplayItem ndi2)
        {
            // both null = identical
            if (ndi1 == null && ndi2 == null)
            {
                return true;
            }
            else if (ndi1 == null || ndi2 == null)
            {
                return false;
            }

            if (ndi1.Details.Count != ndi2.Details.Count)
            {
                return false;
            }

            // go throught the details and make sure labels and values match
            foreach (NDIDetail det1 in ndi1.Details)
            {
                bool foundIt = false;
                foreach (NDIDetail det2 in ndi2.Details)
                {
                    if (det1.Label == det2.Label && det1.Value == det2.Value && ImageHelper.ImagesAreSame(det1.Icon, det2.Icon))
                    {
                        foundIt = true;
                        break;
                    }
                }
                if (!foundIt)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion private methods

    }
}
