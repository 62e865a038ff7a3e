/*
 * Exposes one application-scoped setting: the polling interval for the current connection details,
 * in milliseconds, which is 1000 unless app.config names another value.
 */
namespace Intel.Mobile.WiMAXCU.UI.Dashboard.Properties
{
    /// <summary>
    /// The program's application settings, read from its app.config.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int App_CurrConnectionInfoPollingIntervalInMilliSeconds
        {
            // The settings indexer returns an object, so the stored value is cast to int.
            get { return ((int)(this["App_CurrConnectionInfoPollingIntervalInMilliSeconds"])); }
        }
    }
}
