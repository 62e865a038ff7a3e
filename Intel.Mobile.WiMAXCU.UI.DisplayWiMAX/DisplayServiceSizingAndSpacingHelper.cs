namespace Intel.Mobile.WiMAXCU.UI.DisplayWiMAX
{
    public static class DisplayServiceSizingAndSpacingHelper
    {
        private static System.Resources.ResourceManager m_rm = new System.Resources.ResourceManager(
            "Intel.Mobile.WiMAXCU.UI.DisplayWiMAX.Resources.Strings.DisplayServiceSizingAndSpacing",
            System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Looks up the current UI culture's sizing value. Returns null when the key is missing.
        /// </summary>
        public static string GetString(string str)
        {
            return m_rm.GetString(str);
        }
    }
}
