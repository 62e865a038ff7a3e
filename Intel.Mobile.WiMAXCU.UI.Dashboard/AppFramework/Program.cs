using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;

namespace AppFramework
{
    /// <summary>
    /// The program's start: the user's culture settings, the business tier registered for the
    /// service events, the stack opened and refreshed, then the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            ApplyCultureSettings();
            Application.EnableVisualStyles();
            Application.Run(Start());
        }

        /// <summary>
        /// The business tier hears the service events before the stack is opened and refreshed;
        /// then the main window is made.
        /// </summary>
        public static Dashboard Start()
        {
            SPEventsHandler.Singleton.RegisterForEvents();
            MediaHandler.Singleton.InitializeStack();
            return new Dashboard();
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
