using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// The buttons a CustomMessageBox offers.
    /// </summary>
    public enum CustomMessageBoxStyle
    {
        /// <summary>
        /// One OK button; the box answers DialogResult.OK.
        /// </summary>
        Ok,

        /// <summary>
        /// Yes and No buttons; the box answers DialogResult.Yes or DialogResult.No.
        /// </summary>
        YesNo
    }

    /// <summary>
    /// A skinned message box: the message above push buttons on a dialog CustomForm. Closing it
    /// with the frame's close button answers DialogResult.Cancel.
    /// </summary>
    public class CustomMessageBox : CustomForm
    {
        #region Members
        private const int Spacing = 10;
        private const int MaxTextWidth = 300;

        private Label _messageLabel;
        /// <summary>
        /// Yes, or OK for the Ok style.
        /// </summary>
        private CustomButtonPush _yesButton;
        /// <summary>
        /// Null for the Ok style.
        /// </summary>
        private CustomButtonPush _noButton;
        #endregion

        #region Constructors
        /// <summary>
        /// A message with an OK button.
        /// </summary>
        public CustomMessageBox(string message)
            : this(message, CustomMessageBoxStyle.Ok)
        {
        }

        /// <summary>
        /// A message with the buttons of the given style.
        /// </summary>
        public CustomMessageBox(string message, CustomMessageBoxStyle style)
        {
            FormType = FormTypeEnum.Dialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            _messageLabel = new Label();
            _messageLabel.Name = "MessageLbl";
            _messageLabel.BackColor = Color.Transparent;
            _messageLabel.UseCompatibleTextRendering = true;
            _messageLabel.Text = message;
            // The label wraps its text at MaxTextWidth and is as tall as the wrapped lines.
            using (Graphics g = CreateGraphics())
            {
                _messageLabel.Size = Size.Ceiling(g.MeasureString(message, _messageLabel.Font, MaxTextWidth));
            }
            _messageLabel.Location = new Point(ImageHelper.FrameLeftPixel.Width + Spacing,
                                               ImageHelper.FrameTopPixel.Height + Spacing);
            Controls.Add(_messageLabel);

            if (style == CustomMessageBoxStyle.YesNo)
            {
                _yesButton = AddButton("YesBtn", CustomControlStringHelper.GetString("Yes"), DialogResult.Yes);
                _noButton = AddButton("NoBtn", CustomControlStringHelper.GetString("No"), DialogResult.No);
            }
            else
            {
                _yesButton = AddButton("OkBtn", CustomControlStringHelper.GetString("OK"), DialogResult.OK);
            }

            LayoutBox();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows the box modally with the Yes (or OK) button focused when defaultIsYes is true,
        /// otherwise the No button, so that the space key answers the default.
        /// </summary>
        public DialogResult CustomShowDialog(IWin32Window owner, bool defaultIsYes)
        {
            if (defaultIsYes || _noButton == null)
                ActiveControl = _yesButton;
            else
                ActiveControl = _noButton;
            return ShowDialog(owner);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Adds a push button that closes the box with the given answer when pressed.
        /// </summary>
        private CustomButtonPush AddButton(string name, string text, DialogResult answer)
        {
            CustomButtonPush button = new CustomButtonPush();
            button.Name = name;
            button.BtnText = text;
            button.Pressed += delegate(object sender, EventArgs e) { DialogResult = answer; };
            Controls.Add(button);
            button.ResizeMe();
            return button;
        }

        /// <summary>
        /// Sizes the box to the message and puts the buttons at its bottom right, inside the frame.
        /// </summary>
        private void LayoutBox()
        {
            int buttonsWidth = _yesButton.Width;
            if (_noButton != null)
                buttonsWidth += _noButton.Width + Spacing;

            int innerWidth = Math.Max(_messageLabel.Width, buttonsWidth) + (2 * Spacing);
            int buttonsTop = _messageLabel.Bottom + Spacing;

            ClientSize = new Size(ImageHelper.FrameLeftPixel.Width + innerWidth + ImageHelper.FrameRightPixel.Width,
                                  buttonsTop + _yesButton.Height + Spacing + ImageHelper.FrameBottomPixel.Height);

            int x = ClientSize.Width - ImageHelper.FrameRightPixel.Width - Spacing;
            if (_noButton != null)
            {
                x -= _noButton.Width;
                _noButton.Location = new Point(x, buttonsTop);
                x -= Spacing;
            }
            x -= _yesButton.Width;
            _yesButton.Location = new Point(x, buttonsTop);
        }
        #endregion
    }
}
