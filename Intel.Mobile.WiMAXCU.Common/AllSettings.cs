/*
 * Holds two application-wide startup flags in one shared instance. The static constructor creates
 * that instance once, and every caller reaches the same object through Singleton, so a value set
 * in one place is seen everywhere else.
 */
namespace Intel.Mobile.WiMAXCU.Common
{
    public sealed class AllSettings
    {
        #region Static Constructor
        static AllSettings()
        {
            _instance = new AllSettings();
        }
        #endregion
 
        #region Public Static Properties
        public static AllSettings Singleton
        {
            get
            {
                return _instance;
            }
        }
        #endregion

        #region Public Properties
        public bool ShowSplashScreen
        {
            get { return _showSplashScreen; }
            set { _showSplashScreen = value; }
        }
        public bool LaunchInTaskTray
        {
            get { return _launchInTaskTray; }
            set { _launchInTaskTray = value; }
        }

        #endregion

        #region Private Properties
        /// <summary>
        /// These defaults hold until a caller sets the properties; nothing here saves or reloads
        /// the values.
        /// </summary>
        bool _showSplashScreen = true;
        bool _launchInTaskTray = false;
        static AllSettings _instance;
        #endregion
    }
}
