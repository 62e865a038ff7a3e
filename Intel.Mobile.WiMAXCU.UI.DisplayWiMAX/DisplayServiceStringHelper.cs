/*
 * Gets the display service's strings by key from this assembly's resources for the current UI
 * culture, through one shared resource manager; a missing key gives null.
 */
namespace Intel.Mobile.WiMAXCU.UI.DisplayWiMAX
{
    public static class DisplayServiceStringHelper
    {
        private static System.Resources.ResourceManager m_rm = new System.Resources.ResourceManager(
            "Intel.Mobile.WiMAXCU.UI.DisplayWiMAX.Resources.Strings.DisplayServiceStrings",
            System.Reflection.Assembly.GetExecutingAssembly());

        public static string GetString(string str)
        {
            return m_rm.GetString(str);
        }
    }
}
