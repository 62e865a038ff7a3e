using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Logging Class sets up the Trace provider.  
    /// By default, Logging uses the Trace functions defined in the .Net Framework.
    /// If the user settings select the CU Logging the Logging class will use a log file as the trace destination.
    /// </summary>
    internal static class Logging
    {
        // Constants
        private const string REGISTRY_LOGFILENAME = @"WiMAXCU_Events.log";
        /// <summary>
        /// Used only when the configured file name has no directory part; the trailing separator
        /// matters because the folder is joined to the name by plain concatenation.
        /// </summary>
        private const string REGISTRY_LOGFILEPATH = @"C:\AppSrv_Logs\";
        private const string REGISTRY_DOTNETTRACE = @"DotNet";

        // Member variables
        private static string s_sLogFilename;
        /// <summary>
        /// Set once by SetupLogging and never cleared, so settings are read on the first log call
        /// only; later changes to the user settings take effect after a restart.
        /// </summary>
        private static bool s_isReady = false;
        private static bool s_bUseDotNet = true;
        private static TraceLevel s_eTraceLevel = TraceLevel.Off;

        // Application trace switch initialized with default trace.Level = Off
        private static TraceSwitch s_appTraceSwitch = new TraceSwitch("App_TraceSwitch", "App.Config file trace switch");

        /// <summary>
        /// One lock serializes both the file and trace paths, so concurrent callers never
        /// interleave appends to the same log file.
        /// </summary>
        private static object _lockObject = new object();

        /// <summary>
        /// Setup the logging method.  
        /// Read the user settings to determine if the .Net framework should be used or the logging should use a log file.
        /// </summary>
        private static bool SetupLogging()
        {
            if (s_isReady == false)
            {
                string val = CurrentUserSettings.GetTraceProviderSetting();
                // A missing or empty provider setting falls back to .NET tracing, with the level
                // taken from the App_TraceSwitch config entry.
                if (String.IsNullOrEmpty(val) || val.Equals(REGISTRY_DOTNETTRACE))
                {
                    s_bUseDotNet = true;
                    s_eTraceLevel = s_appTraceSwitch.Level;
                }
                else
                {
                    s_bUseDotNet = false;
                    // The stored integer is cast directly, so it is expected to be in the
                    // TraceLevel range 0 (Off) to 4 (Verbose).
                    s_eTraceLevel = (TraceLevel)CurrentUserSettings.GetTraceLevelSetting();
                    s_sLogFilename = CurrentUserSettings.GetLogFilenameSetting();
                    // With the level at Off, no file name or folder is resolved, since nothing
                    // will be written.
                    if (s_eTraceLevel > 0)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(s_sLogFilename))
                            {
                                // no filename found in the settings, use a default name and location
                                s_sLogFilename = REGISTRY_LOGFILENAME;
                            }
                            // For a bare name such as "WiMAXCU_Events.log" this yields an empty
                            // string, which triggers the default folder below.
                            string filepath = Path.GetDirectoryName(s_sLogFilename);
                            if (string.IsNullOrEmpty(filepath))
                            {
                                // if path is not found in s_sLogFilename, Use standard filepath and filename.
                                filepath = REGISTRY_LOGFILEPATH;
                                // For example, a bare default name becomes
                                // C:\AppSrv_Logs\WiMAXCU_Events.log.
                                s_sLogFilename = filepath + s_sLogFilename;
                            }
                            if (Directory.Exists(filepath) == false)
                            {
                                // If the folder cannot be created, the catch below sets the level
                                // to Off, silencing all file logging for the rest of the process.
                                Directory.CreateDirectory(filepath);
                            }
                        }
                        catch (Exception)
                        {
                            // not able to create at specified filepath, turn off tracing
                            s_eTraceLevel = TraceLevel.Off;
                        }
                    }
                }
                // Marked ready even after a failure, so a bad path is not retried on every call.
                s_isReady = true;
            }
            return s_isReady;
        }

        /// <summary>
        /// Prepare the log entry for logging.
        /// </summary>
        /// <param name="obj">The object reference making the trace event call.</param>
        /// <param name="msg">The message string to be included in the trace output.</param>
        /// <returns>Returns the formatted message as a string.</returns>
        private static string PrepareLogEntry(object obj, string msg)
        {
            // "T" is the long time pattern of the current culture, so entries carry the time of
            // day but no date.
            string sLogEntry = DateTime.Now.ToString("T") + " : ";
            if (obj != null)
            {
                sLogEntry += obj.GetType() + " : ";
            }
            sLogEntry += msg;

            return sLogEntry;
        }

        /// <summary>
        /// Log events to a log file if tracing is enabled.
        /// </summary>
        /// <param name="sMsg">The formatted trace message.</param>
        private static void LogEventToFile(string sMsg)
        {
            try
            {
                lock (_lockObject)
                {
                    // The file is opened in append mode and closed on every message, so nothing
                    // stays buffered if the process ends abruptly.
                    TextWriter tw = new StreamWriter(s_sLogFilename, true);
                    tw.WriteLine(sMsg);
                    tw.Flush();
                    tw.Close();
                }                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Log events to the Trace output if tracing is enabled.
        /// </summary>
        /// <param name="eLevel">The trace level for this message.</param>
        /// <param name="sMsg">The formatted trace message.</param>
        private static void LogEventWithDotNet(TraceLevel eLevel, string sMsg)
        {
            try
            {
                lock (_lockObject)
                {
                    // TraceLevel.Info and Verbose both map to TraceInformation, since Trace has no
                    // separate verbose call.
                    switch (eLevel)
                    {
                        case TraceLevel.Error:
                            Trace.TraceError(sMsg);
                            break;
                        case TraceLevel.Warning:
                            Trace.TraceWarning(sMsg);
                            break;
                        default:
                            Trace.TraceInformation(sMsg);
                            break;
                    }
                    Trace.Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The main method for logging.  
        /// </summary>
        /// <param name="eLevel">The trace level for this message.</param>
        /// <param name="objThis">The object reference that sets objet information in the trace.</param>
        /// <param name="sMsg">The log message string.</param>
        public static void LogEvent(TraceLevel eLevel, object objThis, string sMsg)
        {
            // ensure logging has been setup
            if (s_isReady == false)
            {
                SetupLogging();
            }

            // if tracing is enabled for the provided trace level log the event.
            if (s_eTraceLevel >= eLevel)
            {
                if (s_bUseDotNet)
                {
                    LogEventWithDotNet(eLevel, PrepareLogEntry(objThis, sMsg));
                }
                else
                {
                    LogEventToFile(PrepareLogEntry(objThis, sMsg));
                }
            }
        }

        /// <summary>
        /// Log events without an object reference to be included in the trace message.
        /// </summary>
        /// <param name="eLevel">The trace level for this message.</param>
        /// <param name="sMsg">The log message string.</param>
        public static void LogEvent(TraceLevel eLevel, string sMsg)
        {
            LogEvent(eLevel, null, sMsg);
        }

        /// <summary>
        /// Log events without an object reference and at the highest trace level.
        /// </summary>
        /// <param name="sMsg">The log message string.</param>
        public static void LogEvent(string sMsg)
        {
            // Verbose is the most detailed level, so these messages appear only when the
            // configured level is Verbose.
            LogEvent(TraceLevel.Verbose, null, sMsg);
        }
    }
}
