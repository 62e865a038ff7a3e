using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;

namespace AppFramework
{
    /// <summary>
    /// The program's start: the user's culture settings, then the rest of the start-up.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            ApplyCultureSettings();
            Application.EnableVisualStyles();
        }

        /// <summary>
        /// The culture overrides come before any resource is looked up, since the string helpers
        /// keep their resource managers once made.
        /// </summary>
        public static void ApplyCultureSettings()
        {
            string culture = CurrentUserSettings.CurrentCulture();
            if (!String.IsNullOrEmpty(culture))
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            }
            string uiCulture = CurrentUserSettings.CurrentUICulture();
            if (!String.IsNullOrEmpty(uiCulture))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(uiCulture);
            }
        }
    }
}
