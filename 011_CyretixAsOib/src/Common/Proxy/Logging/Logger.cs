/*
 * Static logging and fault-building helpers. TryFormat formats messages, tolerating missing or
 * surplus arguments and expanding collections. Each message is then stamped and written to
 * System.Diagnostics.Trace; Info, Warn and Error messages also go to a Windows event log created
 * on first use. Debug messages reach Trace only when a registry flag, read once and cached, is
 * set. The CreateFault and CreateAndThrowFault overloads log a Warn entry and wrap an exception or
 * error code in a FaultException<T> whose detail type needs a parameterless constructor. SendMail
 * takes recipients and server from the administration configuration section and sends one message
 * per semicolon-separated address.
 */
namespace Cyretix.As.Oib.Common.Proxy.Logging {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using System.Diagnostics;
    using System.Reflection;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Globalization;
    using System.Threading;
    using System.Runtime.InteropServices;

    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;

    using Microsoft.Win32;

    using Cyretix.As.Oib.Common.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Configuration;


    public class Logger : MarshalByRefObject {
        /// <summary>
        /// Process name, assembly version and process id are read once when the type initializes,
        /// then reused in every trace prefix and event log entry.
        /// </summary>
        private static readonly String ProcessName = Process.GetCurrentProcess().ProcessName;
        private static readonly String VersionInfo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private static readonly Int32 PId = Process.GetCurrentProcess().Id;

        public static String NewLine {
            // Returns a space followed by the platform line break.
            get { return " " + Environment.NewLine; }
        }

        public static UInt32 CurrentThreadId {
            get {
                // This is the native operating system thread id, which differs from the managed
                // thread id; trace and event log prefixes carry both.
                return GetCurrentThreadId();
            }
        }

        public static String CurrentProcessAndThreadInfo {
            get { return Info; }
        }

        /// <summary>
        /// When set, Info messages still go to Trace but are left out of the event log; Warn and
        /// Error entries are unaffected.
        /// </summary>
        public static Boolean DoNotLogInfoInEventLog { get; set; }
        /*declarations*/

        protected static EventLog s_eventLog = null;
        /// <summary>
        /// Set to true once the EventLog object itself could not be built, so GetEventLog stops
        /// retrying and returns null from then on.
        /// </summary>
        static bool s_bCannotCreateEventLog;
        /// <summary>
        /// Null until TraceListenerLogDebug first runs; after that it holds the cached flag for the
        /// rest of the process.
        /// </summary>
        static bool? s_bTraceListenerLogDebug = null;

        internal static bool TraceListenerLogDebug {
            get {
                // The registry is read only on first access. The result, including false after a
                // failed read, is cached, so later registry changes are not seen.
                if (!s_bTraceListenerLogDebug.HasValue) {
                    bool bDebug = false;
                    try {
                        // The native registry path is tried first; the redirected Wow6432Node path
                        // is opened only when that key is missing.
                        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB", false);
                        if (key != null) {
                            object oValue = key.GetValue("ProxiesTraceDebugLevel");
                            // Only an integer (DWORD) value counts, and any nonzero value enables
                            // Debug tracing; a missing value or one of another type leaves it
                            // false. If the first key exists without the value, the second path is
                            // not checked.
                            if (oValue is int) {
                                bDebug = (int)oValue != 0;
                            }
                        } else {
                            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\SIPLACE\SIPLACE OIB", false);
                            object oValue = key?.GetValue("ProxiesTraceDebugLevel");
                            if (oValue is int) {
                                bDebug = (int)oValue != 0;
                            }
                        }
                    } catch (Exception ex) {
                        System.Diagnostics.Trace.WriteLine("ERROR: GetNewSetting: Can not get registry value; " + ex);
                    }
                    s_bTraceListenerLogDebug = bDebug;
                }
                return s_bTraceListenerLogDebug.Value;
            }
        }

        internal  static string Info {
            get {
                string retVal = "";
                try {
                    UInt32 currThreadId = GetCurrentThreadId();
                    // Builds a prefix such as "name:1234, Thread:[5678, 9]: " from the process
                    // name, process id, native thread id and managed thread id; any failure yields
                    // an empty prefix instead of an exception.
                    retVal = String.Format("{0}:{1}, Thread:[{2}, {3}]: ", ProcessName, PId, currThreadId, Thread.CurrentThread.ManagedThreadId);
                } catch (Exception) {
                }
                return retVal;
            }
        }

        /// <summary>
        /// Doubles and DateTime values are formatted with the invariant culture, so logged numbers
        /// and dates do not depend on the thread's culture; any other object uses its own ToString.
        /// </summary>
        public static string GetInvariantString(object obj) {
            if (obj is double) {
                return ((double)obj).ToString(CultureInfo.InvariantCulture);
            } else if (obj is DateTime) {
                return ((DateTime)obj).ToString(CultureInfo.InvariantCulture);
            }
            return obj.ToString();
        }

        public static void DoLog(string strMessage, LogLevel level) {
            // GetCallingAssembly is evaluated inside each public overload so that it names the
            // caller's assembly rather than Logger's own; the result is passed down to the
            // IsEnabled and DoLogInternal hooks.
            Assembly currentAssembly = Assembly.GetCallingAssembly();

            DoLogInt(currentAssembly, level, strMessage);
        }

        /// <summary>
        /// Logs at Debug. A call such as DoLog("x", LogLevel.Info) binds to the LogLevel overload
        /// above, not to this params form, because a match without params expansion is preferred.
        /// </summary>
        public static void DoLog(string strMessage, params object[] args) {
            Assembly currentAssembly = Assembly.GetCallingAssembly();

            DoLogInt(currentAssembly, LogLevel.Debug, strMessage, args);
        }

        public static void DoLog(LogLevel level, string strMessage, params object[] args) {
            Assembly currentAssembly = Assembly.GetCallingAssembly();

            DoLogInt(currentAssembly, level, strMessage, args);
        }

        public static void DoLog(string strMessage, LogLevel level, Exception exception, params object[] args) {
            Assembly currentAssembly = Assembly.GetCallingAssembly();

            // The exception text becomes part of the format string before formatting, so braces
            // inside it can make String.Format fail; TryFormat then logs the text unformatted.
            strMessage = String.Format("{0}\n{1}", strMessage, exception);

            DoLogInt(currentAssembly, level, strMessage, args);
        }

        /// <summary>
        /// Debug is the only level that skips the event log; Info, Error and Warn map to
        /// Information, Error and Warning entries in DoEventLogInternal.
        /// </summary>
        public enum LogLevel {
            Debug,
            Info,
            Error,
            Warn
        }

        public static Boolean IsDebugEnabled {
            get {
                return true;
            }
        }

        /// <summary>
        /// Each of these writes an Info entry through LogServiceState naming the entry assembly,
        /// e.g. "Service start pending: &lt;full assembly name&gt;".
        /// </summary>
        public static void LogServiceStarting() {
            LogServiceState("start pending");
        }

        public static void LogServiceStopping() {
            LogServiceState("stop pending");
        }

        public static void LogServiceShuttingDown() {
            LogServiceState("shutdown pending");
        }

        public static void LogServiceStarted() {
            LogServiceState("started successfully");
        }

        public static void LogServiceStopped() {
            LogServiceState("stopped");
        }

        /// <summary>
        /// Never throws. On any failure, such as a null args array or braces that String.Format
        /// rejects, the original strMessage is returned unchanged.
        /// </summary>
        public static String TryFormat(String strMessage, params object[] args) {
            string msg = strMessage;
            try {
                int numArguments = args.Length;
                // The argument array is padded up to the highest placeholder so that a short args
                // list does not make String.Format throw. Example: "{0} and {2}" with one argument
                // gives highestPlaceholder 3, so args2 becomes [arg0, "null", "null"] and the
                // result reads "arg0 and null".
                int highestPlaceholder = GetHighestPlaceholderIndex(strMessage);
                if (highestPlaceholder > numArguments) numArguments = highestPlaceholder;

                object[] args2 = new object[numArguments];

                for (int i = 0; i < numArguments; i++) {
                    // Null arguments and padded slots become the literal text "null".
                    if (i < args.Length && args[i] != null) {
                        args2[i] = args[i];
                    } else args2[i] = "null";
                }

                // expand elements in the argument list, if an argument is an IList
                // ignore strings, even though they are enumerables
                int j = 0;
                // j walks args in step with args2. Because args2 is at least as long as args,
                // replacing args2[j] stays in range; arguments not matched below keep the value
                // copied above.
                foreach (object arg in args) {
                    // IDictionary is tested before IList and IEnumerable so that dictionaries show
                    // their keys. A two-entry dictionary renders as "IDictionary [2]:" followed by
                    // lines like "0: Key: a, Value: 1 ". Entries are formatted by recursive
                    // TryFormat calls, so nested collections expand too.
                    IDictionary idict = arg as IDictionary;
                    if (idict != null) {
                        int count = idict.Count;
                        int it = 0;
                        StringBuilder sb = new StringBuilder("IDictionary [" + count + "]:");
                        foreach (DictionaryEntry entry in idict) {
                            sb.Append(TryFormat("\n{0}: Key: {1}, Value: {2} ", it++, entry.Key, entry.Value));
                        }
                        args2[j] = sb.ToString();
                    } else if (arg is IList) {
                        IList ilist = (IList)arg;
                        int count = ilist.Count;
                        int it = 0;
                        StringBuilder sb = new StringBuilder("IList [" + count + "]:");
                        foreach (object value in ilist) {
                            sb.Append(TryFormat("\n{0}: Value: {1} ", it++, value));
                        }
                        args2[j] = sb.ToString();
                    } else if (arg is IEnumerable && !(arg is string)) {
                        IEnumerable ienum = (IEnumerable)arg;
                        int it = 0;
                        StringBuilder sb = new StringBuilder("IEnumerable:");
                        foreach (object value in ienum) {
                            sb.Append(TryFormat("\n{0}: Value: {1} ", it++, value));
                        }
                        args2[j] = sb.ToString();
                    }
                    j++;
                }

                // now convert it to a string
                msg = String.Format(strMessage, args2);
            } catch {
                // this is done by design
            }
            return msg;
        }


        /*privates/protected */
        private static void DoLogInt(Assembly ass, LogLevel level, string strMessage, params object[] args) {
            // Non-Debug levels are always formatted, traced and sent to the event log; Debug is
            // traced only when the registry flag is on and never reaches the event log.
            if (level != LogLevel.Debug) {
                String strMessageFormatted = TryFormat(strMessage, args);
                String strMessageEventLog = GetEventLogString(strMessageFormatted);

                try {
                    // Failures while writing to Trace are swallowed, so a failing listener does
                    // not reach the caller.
                    System.Diagnostics.Trace.WriteLine(GetTraceString(strMessageFormatted));
                } catch {
                }

                DoEventLogInternal(strMessageEventLog, level);
                if (IsEnabled(ass, level)) {
                    DoLogInternal(ass, strMessageFormatted, level);
                }
            } else {
                String strMessageFormatted = null;
                // Formatting is deferred for Debug, so nothing is formatted unless a path needs
                // it; when both paths run, the message is formatted only once.
                if (TraceListenerLogDebug) {
                    strMessageFormatted = TryFormat(strMessage, args);
                    try {
                        System.Diagnostics.Trace.WriteLine(GetTraceString(strMessageFormatted));
                    } catch {
                    }
                }
                if (IsEnabled(ass, level)) {
                    if (strMessageFormatted == null) {
                        strMessageFormatted = TryFormat(strMessage, args);
                    }
                    DoLogInternal(ass, strMessageFormatted, level);
                }
            }
        }

        /// <summary>
        /// Creates the event log object on first use and caches it in s_eventLog. Returns null when
        /// creation failed; DoEventLogInternal absorbs that through its catch.
        /// </summary>
        protected static EventLog GetEventLog() {
            if (s_eventLog == null && !s_bCannotCreateEventLog) {
                bool orgEventLogExists = false;
                string eventLogSource;

                // The source name is the entry assembly's simple name; when there is no entry
                // assembly, the process main module name with ".exe" removed is used.
                Assembly cyretix = Assembly.GetEntryAssembly();
                if (cyretix != null) {
                    eventLogSource = cyretix.GetName().Name;
                } else {
                    ProcessModule mainMod = Process.GetCurrentProcess().MainModule;
                    eventLogSource = mainMod.ModuleName;
                    if (eventLogSource.ToLower().EndsWith(".exe")) {
                        eventLogSource = eventLogSource.Replace(".exe", "");
                    }
                }


                try {
                    // Checking or registering an event source can fail, for example when registry
                    // access is denied; any failure goes to the catch, which retries with a fixed
                    // fallback source name.
                    if (!EventLog.SourceExists(eventLogSource)) {
                        EventLog.CreateEventSource(eventLogSource, "CYRETIX_AS_Log");
                    } else {
                        // A source registered to the older log is moved to CYRETIX_AS_Log.
                        // orgEventLogExists records the move so that a one-time notice is written
                        // below.
                        string strLog = EventLog.LogNameFromSourceName(eventLogSource, ".");
                        // "." means the local machine; ToUpper makes the log-name comparison
                        // case-insensitive.
                        if (strLog.ToUpper() == "SIPLACE_OIB") {
                            EventLog.DeleteEventSource(eventLogSource);
                            EventLog.CreateEventSource(eventLogSource, "CYRETIX_AS_Log");
                            orgEventLogExists = true;
                        }
                    }
                } catch (Exception e) {
                    System.Diagnostics.Trace.WriteLine("Got exception when trying to create event source " + eventLogSource + " on Event Log CYRETIX_AS_Log: " + e);
                    // The fallback source gets the same register-or-move handling; if that also
                    // fails, the error is ignored and the EventLog is still built with this name.
                    eventLogSource = "Unknown OIB Client";
                    try {
                        if (!EventLog.SourceExists(eventLogSource)) {
                            EventLog.CreateEventSource(eventLogSource, "CYRETIX_AS_Log");
                        } else {
                            string strLog = EventLog.LogNameFromSourceName(eventLogSource, ".");
                            if (strLog.ToUpper() == "SIPLACE_OIB") {
                                EventLog.DeleteEventSource(eventLogSource);
                                EventLog.CreateEventSource(eventLogSource, "CYRETIX_AS_Log");
                                orgEventLogExists = true;
                            }
                        }
                    } catch {
                    }
                }

                // If any step here throws, s_bCannotCreateEventLog is set so creation is not
                // attempted again.
                try {
                    s_eventLog = new EventLog {
                        Source = eventLogSource
                    };
                    s_eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 14); // after 14 days old messages can again be overwritten
                    // this also help in case old event log entries stay in Wow6432Node File of REgistry.  This is required since OIB is a 32bit application.
                    if (orgEventLogExists) {
                        // Written once, and only when a source was just moved from the older log.
                        s_eventLog.WriteEntry(
                            "A new event log has bee created.  (CYRETIX_AS_Log).  OIB will continue to log to the old log SIPLACE_OIB until the computer has bee restarted.  After restart CYRETIX_AS_Log will be used.");
                    }
                } catch (Exception e) {
                    System.Diagnostics.Trace.WriteLine("Got exception when trying to create event log " + eventLogSource + " on Event Log CYRETIX_AS_Log: " + e);
                    s_bCannotCreateEventLog = true;
                }
            }

            return s_eventLog;
        }


        private static bool IsEnabled(Assembly ass, LogLevel level) {
            return true;
        }


        /// <summary>
        /// Returns one more than the largest numeric placeholder index, or 0 when there is none.
        /// "{1}{3}" finds 1 then 3 and returns 4; placeholders with a format or alignment part,
        /// such as "{0:N2}", fail TryParse and are not counted.
        /// </summary>
        private static int GetHighestPlaceholderIndex(string message) {
            int highest = -1;
            try {
                int pos = 0;
                while (true) {
                    int pos1 = message.IndexOf("{", pos, StringComparison.Ordinal);
                    if (pos1 == -1) {
                        break;
                    }
                    int pos2 = message.IndexOf("}", pos1, StringComparison.Ordinal);
                    if (pos2 == -1) {
                        break;
                    }
                    string strIndex = message.Substring(pos1 + 1, pos2 - (pos1 + 1));
                    int index;
                    if (Int32.TryParse(strIndex, out index)) {
                        if (index > highest) highest = index;
                    }
                    // Searching resumes at the closing brace just found; a '{' with no later '}'
                    // ends the scan.
                    pos = pos2;
                }
            } catch (Exception) {
            }
            return highest + 1;  // {0} means 1 argument
        }

        private static string GetEventLogString(string strMessage) {
            // Entry layout: the Info prefix, the formatted message, a line break, then "Version: "
            // and the executing assembly's version.
            StringBuilder strMessageEventLog = new StringBuilder(Info);
            strMessageEventLog.Append(strMessage);
            strMessageEventLog.AppendLine();
            strMessageEventLog.Append("Version: ");
            strMessageEventLog.Append(VersionInfo);
            return strMessageEventLog.ToString();
        }

        private static string GetTraceString(string strMessage) {
            DateTime now = DateTime.Now;
            // The time stamp is the culture's short time followed by seconds and milliseconds
            // without zero padding, e.g. "14:05:7:42[5678, 9]:message"; the brackets hold the
            // native and managed thread ids.
            StringBuilder strMessageSb = new StringBuilder(now.ToShortTimeString());
            strMessageSb.Append(":");
            strMessageSb.Append(now.Second);
            strMessageSb.Append(":");
            strMessageSb.Append(now.Millisecond);
            strMessageSb.Append("[");
            strMessageSb.Append(GetCurrentThreadId());
            strMessageSb.Append(", ");
            strMessageSb.Append(Thread.CurrentThread.ManagedThreadId);
            strMessageSb.Append("]:");
            strMessageSb.Append(strMessage);
            return strMessageSb.ToString();
        }

        private static void DoLogInternal(Assembly ass, string strMessage, LogLevel level) {
        }

        /// <summary>
        /// Maps Info, Error and Warn to the matching event entry types; Debug writes nothing. Any
        /// failure, including a null event log from GetEventLog, is swallowed.
        /// </summary>
        private static void DoEventLogInternal(string strMessage, LogLevel level) {
            try {
                switch (level) {
                    case LogLevel.Debug:
                        break;
                    case LogLevel.Info:
                        if (DoNotLogInfoInEventLog) {
                            return;
                        }
                        GetEventLog().WriteEntry(strMessage, EventLogEntryType.Information);
                        break;
                    case LogLevel.Error:
                        GetEventLog().WriteEntry(strMessage, EventLogEntryType.Error);
                        break;
                    case LogLevel.Warn:
                        GetEventLog().WriteEntry(strMessage, EventLogEntryType.Warning);
                        break;
                }
            } catch {
                // do nothing if event log fails
            }
        }

        private static void LogServiceState(string strState) {
            try {
                // Uses the entry assembly, not the caller's. When there is none, GetName throws
                // and the catch drops the log entry.
                Assembly currentAssembly = Assembly.GetEntryAssembly();
                AssemblyName assemblyName = currentAssembly.GetName();
                DoLog("Service " + strState + ": " + assemblyName.FullName, LogLevel.Info);
            } catch {
                // do nothing if logging fails
                // i.e. if it was already called
            }
        }

        /// <summary>
        /// Picks the error code for the fault: from the detail of an existing
        /// FaultException&lt;T&gt;, otherwise from the exception itself if it implements IOIBFault,
        /// otherwise 0. It then delegates to the three-argument overload, which does the logging.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, Exception e) where T : IOIBFault, new() {
            FaultException<T> soapEx = e as FaultException<T>;

            if (soapEx != null) {
                return CreateFault<T>(strMessage, e, soapEx.Detail.ErrorCode);
            } else {
                IOIBFault oibFault = e as IOIBFault;
                if (oibFault != null) {
                    return CreateFault<T>(strMessage, e, oibFault.ErrorCode);
                } else return CreateFault<T>(strMessage, e, 0);
            }
        }


        public static FaultException CreateFault(string strMessage, Exception e) {
            // Logs at Warn with the exception text, then returns an untyped fault whose reason
            // holds the full exception ToString, including its stack trace.
            DoLog(strMessage + ": got exception: ", LogLevel.Warn, e);

            return new FaultException(strMessage + ": got exception: " + e);
        }

        public static FaultException<T> CreateFault<T>(string strMessage, Exception e, int nErrorCode) where T : IOIBFault, new() {
            // The DoLog overload appends the exception to the logged message, and ExtendedMessage
            // carries the full exception text to the client.
            DoLog("ErrorCode:" + nErrorCode + " " + strMessage + ": got exception: ", LogLevel.Warn, e);

            T faultData = new T {
                ErrorCode = nErrorCode,
                ExtendedMessage = e.ToString()
            };

            T faultToReturn = faultData;

            System.Data.SqlClient.SqlException sqlExp = e as System.Data.SqlClient.SqlException;
            Exception innerExp = e.InnerException;
            // A database connection failure is recognized from stack trace text:
            // SqlConnection.OnError in the exception itself, or SqlInternalConnection.OnError or
            // DbConnectionPool.GetConnection in its inner exception. For those cases the reason
            // points at the SQL Server. A SqlException with State 0 names the server; any other
            // state uses the caller's message plus e.Message.
            if ((e.StackTrace != null && e.StackTrace.Contains("SqlConnection.OnError")) || (innerExp != null && innerExp.StackTrace != null && innerExp.StackTrace.Contains("SqlInternalConnection.OnError")) || (innerExp != null && innerExp.StackTrace != null && innerExp.StackTrace.Contains("DbConnectionPool.GetConnection"))) {
                if (sqlExp != null) {
                    if (sqlExp.State == 0)
                        return new FaultException<T>(faultToReturn, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server " + sqlExp.Server);
                    else
                        return new FaultException<T>(faultToReturn, strMessage + " : " + e.Message);
                } else
                    return new FaultException<T>(faultToReturn, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server!");
            } else
                return new FaultException<T>(faultToReturn, strMessage + " : " + e.Message);
        }

        /// <summary>
        /// Wraps a fault that is already built, without logging.
        /// </summary>
        public static FaultException<T> CreateFault<T>(T newFault, string reason) where T : IOIBFault, new() {
            return new FaultException<T>(newFault, reason);
        }

        public static FaultException<T> CreateFault<T>(string strMessage, int nErrorCode) where T : IOIBFault, new() {
            // Both ExtendedMessage and the fault reason are strMessage.
            DoLog(strMessage, LogLevel.Warn);

            T faultData = new T {
                ErrorCode = nErrorCode,
                ExtendedMessage = strMessage
            };

            T faultToReturn = faultData;

            return new FaultException<T>(faultToReturn, strMessage);
        }

        /// <summary>
        /// Keeps the inner fault's error code, prefixes the caller's message to its extended
        /// message and uses the inner extended message as the reason; only the inner extended
        /// message is logged.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, T innerFault) where T : IOIBFault, new() {
            string strExtendedMessage = strMessage + ": got exception: " + innerFault.ExtendedMessage;
            DoLog(innerFault.ExtendedMessage, LogLevel.Warn);

            T faultData = new T {
                ErrorCode = innerFault.ErrorCode,
                ExtendedMessage = strExtendedMessage
            };
            T faultToReturn = faultData;

            return new FaultException<T>(faultToReturn, innerFault.ExtendedMessage);
        }

        public static void CreateAndThrowFault<T>(string strMessage, Exception e) where T : IOIBFault, new() {
            // An exception that is already a FaultException<T> is rethrown as is, without logging
            // or building a new fault.
            if (e is FaultException<T>) throw e;
            IOIBFault oibFault = e as IOIBFault;
            if (oibFault != null) {
                // This call always throws, so the zero-code call below runs only for exceptions
                // that do not implement IOIBFault.
                CreateAndThrowFault<T>(strMessage, e, oibFault.ErrorCode);
            }
            CreateAndThrowFault<T>(strMessage, e, 0);
        }

        public static void CreateAndThrowFault<T>(Exception e, string strMessage, params object[] objects) where T : IOIBFault, new() {
            if (e is FaultException<T>) throw e;
            // The message is formatted with TryFormat before the fault is built, so a format
            // string that fails to format is used as given.
            strMessage = TryFormat(strMessage, objects);
            IOIBFault oibFault = e as IOIBFault;
            CreateAndThrowFault<T>(strMessage, e, oibFault != null ? oibFault.ErrorCode : 0);
        }

        public static void CreateAndThrowFault<T>(string strMessage, Exception e, int nErrorCode) where T : IOIBFault, new() {
            throw CreateFault<T>(strMessage, e, nErrorCode);
        }

        public static void CreateAndThrowFault<T>(string strMessage, T innerFault) where T : IOIBFault, new() {
            throw CreateFault<T>(strMessage, innerFault);
        }

        /// <summary>
        /// All exceptions, including SMTP failures, are caught and logged at Warn rather than
        /// passed to the caller.
        /// </summary>
        public static void SendMail(string subject, string body) {
            try {
                AdministrationConfigurationSection administrationConfigurationSection = AdministrationConfigurationSection.GetSection();
                if (administrationConfigurationSection == null) {
                    DoLog("SendMail: There is no administration section in the oib section", LogLevel.Warn);
                    return;
                }

                string strEmail = administrationConfigurationSection.EmailNotificationAddress;
                string strFromEmail = administrationConfigurationSection.OIBEmailAddress;
                string strSmtp = administrationConfigurationSection.SMTPServer;

                // Only an empty subject falls back to the configured subject; a null subject is
                // passed through as is.
                string strSubject = subject != string.Empty ? subject : administrationConfigurationSection.EmailSubject;

                // Mail is sent only when both a notification address and an SMTP server are
                // configured.
                if (strEmail != string.Empty && strSmtp != string.Empty) {
                    SendMailToList(strEmail, strSmtp, strFromEmail, strSubject, body);
                }

            } catch (Exception e) {
                DoLog("SendMail: ", LogLevel.Warn, e);
            }
        }

        private static void SendMailToList(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body) {
            char[] delimiters = { ';' };
            // Each ';'-separated entry gets its own message. An exception for one address stops
            // the loop and is caught in SendMail, so later addresses receive nothing.
            string[] aStrMailAddresses = strNotifyAddress.Split(delimiters);
            foreach (string s_strNotifyAddress in aStrMailAddresses) {
                SendMailToOneEmail(s_strNotifyAddress, smtpServer, strFromAddress, strSubject, body);
            }
        }

        private static void SendMailToOneEmail(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body) {
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage(strFromAddress, strNotifyAddress) {
                Subject = strSubject,
                Body = body
            };

            // A new SmtpClient is created for every recipient with only the server name, so the
            // default port applies.
            System.Net.Mail.SmtpClient emailClient = new System.Net.Mail.SmtpClient(smtpServer);
            emailClient.Send(mail);
            // Success is logged at Warn, so it also reaches the event log.
            DoLog("Send email successfully to " + strNotifyAddress + " with body: " + body, LogLevel.Warn);
        }

        /// <summary>
        /// Imported from kernel32, so the thread-id prefixes rely on Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();
    }

}
