/*
 * Drives the custom controls in forms that are really shown. Clicks go through the protected mouse
 * handlers by reflection, and message boxes are answered by a timer that fires inside their modal
 * loop. Each test closes and disposes the forms it shows in a finally block, so a failed assertion
 * leaves no window open.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    public class CustomControlsTests
    {
        /// <summary>
        /// A left click through the control's own mouse handlers, as a real press and release
        /// inside it would arrive.
        /// </summary>
        private static void Click(Control control)
        {
            // Left button, one click, at (5, 5), a point inside any control at least 6 by 6
            // pixels.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // OnMouseDown and OnMouseUp are protected, so they are reached by reflection; down
            // then up is the order in which a real click arrives.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Shows the box and presses the named button once the modal loop runs.
        /// </summary>
        private static DialogResult ShowAndPress(CustomMessageBox box, Func<DialogResult> show, string buttonName)
        {
            // A Windows Forms timer ticks on the UI thread, so it runs inside the modal loop that
            // the show call starts and blocks on.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate(object sender, EventArgs e)
            {
                // Stopped before the click so that each showing gets exactly one press.
                timer.Stop();
                Click(box.Controls[buttonName]);
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                // Disposed even when the show call throws, so no timer outlives the call.
                timer.Dispose();
            }
        }

        private static CustomForm ShowOwner()
        {
            CustomForm form = new CustomForm();
            form.FormType = FormTypeEnum.Dialog;
            form.Text = "Owner";
            form.Show();
            // Lets pending messages run so that the owner is shown and has its handle before a
            // test uses it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void FormShowsPushButtonAndCheckBoxAndClicksReachTheirHandlers()
        {
            CustomForm form = new CustomForm();
            try
            {
                form.FormType = FormTypeEnum.Dialog;
                form.Text = "Custom controls";
                form.Size = new System.Drawing.Size(300, 200);

                CustomButtonPush button = new CustomButtonPush();
                button.BtnText = "Apply";
                button.Location = new System.Drawing.Point(20, 40);
                CustomCheckBox checkBox = new CustomCheckBox();
                checkBox.Text = "Remember my choice";
                checkBox.Location = new System.Drawing.Point(20, 80);
                form.Controls.Add(button);
                form.Controls.Add(checkBox);
                // Runs before the form is shown, and the height check below then expects the
                // button to match its image's height.
                SizeHelper.ResizeCustomControls(form.Controls);

                int pressed = 0;
                button.Pressed += delegate(object sender, EventArgs e) { pressed++; };
                bool? changedTo = null;
                checkBox.CheckedChanged += delegate(object sender, bool isChecked) { changedTo = isChecked; };

                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible && button.IsHandleCreated && checkBox.IsHandleCreated);
                Assert.Equal(ImageHelper.BtnBlueMidGry.Height, button.Height);

                Click(button);
                Click(checkBox);
                Application.DoEvents();

                // After one click on each control, there is one press event and the check box has
                // gone from unchecked to checked.
                Assert.Equal(1, pressed);
                Assert.True(checkBox.Checked);
                Assert.Equal(true, changedTo);

                // A second click unchecks the box, and the event reports false.
                Click(checkBox);
                Assert.False(checkBox.Checked);
                Assert.Equal(false, changedTo);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void DisabledButtonWithoutADisabledImageIsDrawnAndAHiddenButtonStaysHiddenWhenMoved()
        {
            CustomForm form = ShowOwner();
            try
            {
                CustomButton button = new CustomButton();
                form.Controls.Add(button);
                Application.DoEvents();

                button.Enabled = false;
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 40))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    PaintEventArgs e = new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 40, 40));
                    // OnPaint is called directly on a 40 by 40 bitmap while the button is
                    // disabled; the test passes when drawing throws nothing.
                    typeof(CustomButton).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { e });
                }

                button.Visible = false;
                button.Location = new System.Drawing.Point(40, 40);
                // Moving a hidden button must not show it again.
                Assert.False(button.Visible);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void MessageBoxAnswersWithThePressedButtonEachTimeItIsShown()
        {
            CustomForm owner = ShowOwner();
            try
            {
                CustomMessageBox box = new CustomMessageBox("Restore the factory settings?", CustomMessageBoxStyle.YesNo);
                // The same box is shown twice, first through CustomShowDialog and then through
                // ShowDialog, and each result must match the button pressed that time.
                Assert.Equal(DialogResult.No, ShowAndPress(box, delegate { return box.CustomShowDialog(owner, false); }, "NoBtn"));
                // Pressing a button closes the box, so it is hidden between the two showings.
                Assert.False(box.Visible);
                Assert.Equal(DialogResult.Yes, ShowAndPress(box, delegate { return box.ShowDialog(owner); }, "YesBtn"));

                CustomMessageBox okBox = new CustomMessageBox("The device was reset.");
                // A box made with only a message is expected to carry an OK button named OkBtn.
                Assert.Equal(DialogResult.OK, ShowAndPress(okBox, delegate { return okBox.ShowDialog(owner); }, "OkBtn"));
                okBox.Dispose();
                box.Dispose();
            }
            finally
            {
                owner.Close();
                owner.Dispose();
            }
        }
    }
}
