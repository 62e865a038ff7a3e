using System.IO;
using System.Windows.Forms;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// Where the help file is: beside the program.
    /// </summary>
    public static class HelpTopics
    {
        private const string HelpFilename = "WiMAXCU.chm";

        public static string GetHelpFilename()
        {
            return Path.Combine(Application.StartupPath, HelpFilename);
        }
    }
}
