/*
 * Looks up display text for the detailed-information dialog by key, using a resource table
 * embedded in the executing assembly.
 */
namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    using System.Reflection;
    using System.Resources;
    using Intel.Mobile.WiMAXCU.UI.Dashboard.Resources.Strings;

    public static class DetailedInformationDlgStringHelper
    {
        public static string GetString(string str)
        {
            // Uses the current UI culture; returns null when no entry matches the key.
            return m_rm.GetString(str);
        }

        /// <summary>
        /// Static initializer runs before first GetString call.
        /// </summary>
        static ResourceManager m_rm = new ResourceManager(
            "Intel.Mobile.WiMAXCU.UI.Dashboard.Resources.Strings.DetailedInformationDialogStrings", Assembly.GetExecutingAssembly());
    }
}
