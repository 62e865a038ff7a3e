using System;
using System.IO;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// Opens the help file at a topic, as CustomHelpButtonLabelPair.LaunchHelp does for the
    /// panels that have one: a missing help file is named in a message.
    /// </summary>
    public static class OnlineHelp
    {
        /// <summary>
        /// The topic names the page the caller wants; without one the table of contents opens.
        /// </summary>
        public static void LaunchHelp(string topic)
        {
            string helpFilename = HelpTopics.GetHelpFilename();
            if (!File.Exists(helpFilename))
            {
                MessageBox.Show(String.Format(CustomControlStringHelper.GetString("HelpFileNotFound"), helpFilename),
                    CustomControlStringHelper.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (String.IsNullOrEmpty(topic))
            {
                Help.ShowHelp(null, helpFilename, HelpNavigator.TableOfContents);
            }
            else
            {
                Help.ShowHelp(null, helpFilename, HelpNavigator.Topic, topic);
            }
        }
    }
}
