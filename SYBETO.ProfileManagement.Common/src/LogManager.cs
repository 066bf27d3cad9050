/*
 * Routes diagnostics according to the user-level environment variable WSLC_Startup_DEBUG, which
 * the static constructor reads once. ProcException first looks for a handler registered in
 * DelegatesPool under the exception's type name, and otherwise falls back to a default handler
 * chosen at startup. NewLogEntry always goes through the entry handler chosen at startup. With the
 * variable set to "1" both paths show message boxes, and with "2" log entries collect in
 * LogEntries. When the variable is absent or holds any other value, nothing is shown or kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYBETO.ProfileManagement.Common
{
    public delegate void ProcExceptionDelegate(System.Exception ex);

    public static class LogManager
    {
        /// <summary>
        /// Holds the raw variable value. It stays null when the variable is absent, and then the
        /// no-op handlers are installed and this field is never read.
        /// </summary>
        private static String EV;

        private static ProcExceptionDelegate dPe;
        private delegate void NewLogEntryDelegate(String entry);
        private static LogManager.NewLogEntryDelegate dNle;

        /// <summary>
        /// Keyed by Type.Name, so only the short runtime type name matches: an entry "IOException"
        /// does not catch a FileNotFoundException, and base types are not searched.
        /// </summary>
        private static Dictionary<String, ProcExceptionDelegate> delegatesPool;
        private static List<String> logEntries;

        public static Dictionary<String, ProcExceptionDelegate> DelegatesPool
        {
            get { return LogManager.delegatesPool; }
        }
        public static List<String> LogEntries
        {
            get { return LogManager.logEntries; }
        }

        static LogManager()
        {
            LogManager.logEntries = new List<String>();
            LogManager.delegatesPool = new Dictionary<string, ProcExceptionDelegate>();

            // The handlers are fixed when the type is initialized, so changing the variable later
            // in the running process has no effect.
            if (Environment.GetEnvironmentVariable("WSLC_Startup_DEBUG", EnvironmentVariableTarget.User) == null)
            {
                // prepare delegates
                dPe = ProcException_Default_NULL;
                dNle = NewLogEntry_Ev_NULL;
            }
            else
            {
                // read env. variable
                EV = Environment.GetEnvironmentVariable("WSLC_Startup_DEBUG", EnvironmentVariableTarget.User);

                // prepare delegates
                dPe = ProcException_Default;
                dNle = NewLogEntry_Ev;
            }
        }

        public static void ProcException(System.Exception ex)
        {
            // get ex class name
            String exName = ex.GetType().Name;

            // look for ex class name in pool
            if (LogManager.delegatesPool.ContainsKey(exName))
            {
                // found specific delegate
                ProcExceptionDelegate temp = LogManager.delegatesPool[exName];
                // Registered handlers run whatever the environment variable holds, even when it is
                // absent.
                temp(ex);
            }
            else
            {
                // no specific delegate
                LogManager.dPe(ex);
            }
        }
        private static void ProcException_Default_NULL(System.Exception ex)
        {
            return;
        }
        private static void ProcException_Default(System.Exception ex)
        {
            switch (LogManager.EV)
            {
                case "0":
                    {
                        break;
                    }

                case "1":
                    {
                        // MessageBox
                        MessageBox.Show(ex.Message + "\n" +
                                        ex.Source + "\n" +
                                        ex.StackTrace + "\n" +
                                        ex.TargetSite);

                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }

        public static void NewLogEntry(String entry)
        {
            LogManager.dNle(entry);
        }
        private static void NewLogEntry_Ev_NULL(String entry)
        {
            return;
        }
        /// <summary>
        /// Unlike ProcException_Default, this handler acts on value "2" by appending to the list
        /// that LogEntries exposes. Nothing in this class removes entries from that list.
        /// </summary>
        private static void NewLogEntry_Ev(String entry)
        {
            switch (LogManager.EV)
            {
                case "1":
                    {
                        // MessageBox
                        MessageBox.Show(entry);

                        break;
                    }

                case "2":
                    {
                        // add to list
                        LogManager.logEntries.Add(entry);

                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }
    }
}
