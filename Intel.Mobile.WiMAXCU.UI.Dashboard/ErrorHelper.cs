using System;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// Shows the dialogs' error messages and turns error codes into text.
    /// </summary>
    public static class ErrorHelper
    {
        /// <summary>
        /// Shows the message with its details below it in a message box owned by the given
        /// control. The exception's text is added only when the user's settings ask for error
        /// details.
        /// </summary>
        public static void ShowErrorDialog(Control owner, string message, string details, Exception exception = null)
        {
            string text = message;
            if (!String.IsNullOrEmpty(details))
            {
                text += Environment.NewLine + Environment.NewLine + details;
            }
            if (exception != null && CurrentUserSettings.ShowErrorDetails())
            {
                text += Environment.NewLine + exception.Message;
            }

            CustomMessageBox box = new CustomMessageBox(text, CustomMessageBoxStyle.Ok);
            box.ShowDialog(owner);
        }

        /// <summary>
        /// The text for a known error code, otherwise the code itself; the device's last major
        /// error is added when the user's settings ask for it.
        /// </summary>
        public static string TranslateErrorCodeToMessage(int errorCode)
        {
            string message = ErrorStringsHelper.GetString("ErrorCode_" + errorCode);
            if (message == null)
            {
                message = String.Format(ErrorStringsHelper.GetString("General_ErrorCode"), errorCode);
            }
            if (CurrentUserSettings.ShowMajorErrorCode())
            {
                message += " " + String.Format(ErrorStringsHelper.GetString("General_MajorErrorCode"), MediaHandler.LastMajorErrorCode);
            }
            return message;
        }
    }
}
