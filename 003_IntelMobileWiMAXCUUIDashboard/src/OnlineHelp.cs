using System.Diagnostics;
using System.IO;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// Opens the help file with the program the system has for it. Nothing opens when the help
    /// file is not there.
    /// </summary>
    public static class OnlineHelp
    {
        /// <summary>
        /// The topic names the page the caller wants; the help file opens at its start.
        /// </summary>
        public static void LaunchHelp(string topic)
        {
            string helpFilename = HelpTopics.GetHelpFilename();
            if (File.Exists(helpFilename))
            {
                Process.Start(helpFilename);
            }
        }
    }
}
