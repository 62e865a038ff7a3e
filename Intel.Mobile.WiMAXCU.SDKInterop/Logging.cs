/*
 * Sends trace messages from the CU to the WiMAX SDK's native trace writer. Each LogEvent overload
 * records its caller's stack frame, turns the .NET TraceLevel into an SDK severity with
 * MapSeverity, shortens and cleans the text with CleanupMsg, then calls WiMaxApiWriteTrace. The
 * class holds no state, so calls need no set order.
 */
using System;
using System.Diagnostics;

using System.Text.RegularExpressions;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    // TraceLevel
    //
    // Maps to:
    // WIMAX_API_TRACE_SEVERITIES
    //     TRACE_SEVERITIES_DEBUG,
    //     TRACE_SEVERITIES_INFO,
    //     TRACE_SEVERITIES_WARNING,
    //     TRACE_SEVERITIES_ERROR

    /// <summary>
    /// The logging support class for the CU
    /// </summary>
    public static class Logging
    {
        private static WIMAX_API_TRACE_SEVERITIES MapSeverity(TraceLevel eLevel)
        {
            // INFO stays the result only for a value that matches none of the five TraceLevel
            // cases. Off and Verbose both map to DEBUG.
            WIMAX_API_TRACE_SEVERITIES eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_INFO;
            switch (eLevel)
            {
                case TraceLevel.Off:
                    eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_DEBUG;
                    break;
                case TraceLevel.Error:
                    eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_ERROR;
                    break;
                case TraceLevel.Info:
                    eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_INFO;
                    break;
                case TraceLevel.Verbose:
                    eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_DEBUG;
                    break;
                case TraceLevel.Warning:
                    eReturn = WIMAX_API_TRACE_SEVERITIES.TRACE_SEVERITIES_WARNING;
                    break;
                default:
                    break;
            }

            return eReturn;
        }

        /// <summary>
        /// Uses only the inner exception's message, one level deep. For example, a wrapper around
        /// an exception with message "x" gives "CU_EXCEPTION: x". A null exception gives the fixed
        /// placeholder text.
        /// </summary>
        public static string GetMessageForException(Exception ex)
        {
            if (ex != null)
            {
                if (ex.InnerException != null)
                {
                    return "CU_EXCEPTION: " + ex.InnerException.Message;
                }
                else
                {
                    return "CU_EXCEPTION: " + ex.Message;
                }
            }
            else
            {
                return "CU_EXCEPTION: " + "?????";
            }
        }

        public static void LogEvent(TraceModule eModule, TraceLevel eLevel, System.Type objType, string sMsg)
        {
            // Frame 1 is the method that called LogEvent, so the trace names the caller and not
            // this method. Passing true asks for file and line, which may come back as null or 0
            // when debug symbols are missing.
            StackFrame sf = new StackFrame(1, true);
            
            // Any failure, including a null message reaching CleanupMsg, is dropped here. Logging
            // therefore never throws into the caller, and the message is simply not written.
            try
            {
                //We cannot retrieve the module, so pass null for now
                wmxSDK_Functions.WiMaxApiWriteTrace(null, MapSeverity(eLevel), sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), CleanupMsg(sMsg));
            }
            catch
            {
            }
        }

        public static void LogEvent(TraceModule eModule, TraceLevel eLevel, object callingType, string sMsg)
        {
            StackFrame sf = new StackFrame(1, true);

            try
            {
                //We cannot retrieve the module, so pass null for now
                wmxSDK_Functions.WiMaxApiWriteTrace(null, MapSeverity(eLevel), sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), CleanupMsg(sMsg));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Create an event for tracing without a module
        /// </summary>
        public static void LogEvent(TraceLevel eLevel, System.Type objType, string sMsg)
        {
            StackFrame sf = new StackFrame(1, true);
            
            try
            {
                //We cannot retrieve the module, so pass null for now
                wmxSDK_Functions.WiMaxApiWriteTrace(null, MapSeverity(eLevel), sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), CleanupMsg(sMsg));
            }
            catch
            {
            }
        }

        private static string CleanupMsg(string oldMsg)
        {
            string sNewMsg = oldMsg;
            // Keeps at most 250 characters, so a 300-character message becomes its first 250.
            if (sNewMsg.Length >= 250)
            {
                sNewMsg = sNewMsg.Substring(0, 250);
            }

            // Backslashes and percent signs are both turned into '~' before the text reaches the
            // native call.
            if (sNewMsg.Contains("\\"))
            {
                sNewMsg = sNewMsg.Replace("\\", "~");
            }

            if (sNewMsg.Contains("%"))
            {
                sNewMsg = sNewMsg.Replace("%", "~");
            }

            // Returns only the first line. CRLF is checked first, so "a\r\nb" gives "a". Each
            // check returns straight away, so the first match decides the result.
            string[] crlf = Regex.Split(sNewMsg, "\r\n");
            if (crlf.Length > 1)
            {
                return crlf[0];
            }

            string[] cr = Regex.Split(sNewMsg, "\r");
            if (cr.Length > 1)
            {
                return cr[0];
            }

            string[] n = Regex.Split(sNewMsg, "\n");
            if (n.Length > 1)
            {
                return n[0];
            }

            return sNewMsg;
       }
    }
}
