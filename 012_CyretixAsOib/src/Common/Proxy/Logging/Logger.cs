/*
 * Central static helper for logging and for building faults in the proxy layer. Every public DoLog
 * overload captures the calling assembly and forwards to DoLogInt. DoLogInt formats the message
 * with TryFormat. Info, Warn and Error messages then go to the trace listeners and to a Windows
 * event log that is created on first use. Debug messages reach the trace only when a registry
 * switch, read once and cached, is on. The CreateFault and CreateAndThrowFault methods log a
 * warning through the same path and wrap an exception or error code in a FaultException<T> whose
 * detail carries an error code and an extended message. SendMail reads mail settings from the
 * administration configuration section and sends one message per configured address.
 */
namespace Cyretix.As.Oib.Common.Proxy.Logging
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.Net.Mail;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;

    using Microsoft.Win32;

    using Cyretix.As.Oib.Common.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Configuration;

    /// <summary>
    /// Logging out of the service
    /// </summary>
    public class Logger : MarshalByRefObject
    {
        #region Constants and Fields

        /// <summary>
        /// GetEventLog creates this on first use and every event-log write reuses it. It stays null
        /// when building the EventLog object failed.
        /// </summary>
        protected static EventLog s_eventLog = null;

        private static EventLog s_securityEventLog;

        /// <summary>
        /// Set once building the event log object fails, so GetEventLog stops retrying and returns
        /// null from then on. A failure that only affects creating the source does not set it.
        /// </summary>
        private static bool s_bCannotCreateEventLog = false;

        /// <summary>
        /// The same latch, for the security log built by GetSecurityEventLog.
        /// </summary>
        private static bool s_bCannotCreateSecurityEventLog = false;

        /// <summary>
        /// The process name and id are read once, when the type is initialised, and reused in every
        /// Info prefix.
        /// </summary>
        private static readonly String ProcessName = Process.GetCurrentProcess().ProcessName;
        private static readonly int PId = Process.GetCurrentProcess().Id;

        private static bool? s_bTraceListenerLogDebug;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the native OS thread id, which differs from Thread.ManagedThreadId. Info and
        /// GetTraceString print both ids side by side.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        public static string NewLine
        {
            get
            {
                return " " + Environment.NewLine;
            }
        }

        public static uint CurrentThreadId
        {
            get
            {
                return GetCurrentThreadId();
            }
        }

        public static string CurrentProcessAndThreadInfo
        {
            get
            {
                return Info;
            }
        }

        /// <summary>
        /// When a specific InvalidFaultException is received, the back events are not logged, otherwise the event log is
        /// flooded for each MachineState change.
        /// </summary>
        public static Boolean DoNotLogInfoInEventLog
        {
            get;
            set;
        }

        internal static bool TraceListenerLogDebug
        {
            get
            {
                // The registry is read only on the first access. The result is cached in
                // s_bTraceListenerLogDebug for the life of the process, including the false that
                // follows a missing key or an exception. Changing the registry value therefore
                // takes effect only after a restart.
                if (s_bTraceListenerLogDebug == null)
                {
                    bool traceListenerLogDebug = false;

                    try
                    {
                        // Only a DWORD value counts. A value read as int turns the switch on when
                        // it is non-zero; a string or any other type leaves it off.
                        RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB", false);
                        if (key != null)
                        {
                            object nRawValue = key.GetValue(@"ProxiesTraceDebugLevel");
                            if (nRawValue is int)
                            {
                                traceListenerLogDebug = ((int)nRawValue) != 0;
                            }
                        }
                        else
                        {
                            // The WOW6432Node path is tried only when the first key does not
                            // exist. If the first key exists but lacks the value, this fallback is
                            // not consulted.
                            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\SIPLACE\SIPLACE OIB", false);
                            object nRawValue = key?.GetValue(@"ProxiesTraceDebugLevel");
                            if (nRawValue is int)
                            {
                                traceListenerLogDebug = ((int)nRawValue) != 0;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("ERROR: GetNewSetting: Can not get registry value; " + e);
                    }
                    s_bTraceListenerLogDebug = traceListenerLogDebug;
                }
                return s_bTraceListenerLogDebug.Value;
            }
        }

        internal static string Info
        {
            get
            {
                string info = string.Empty;

                try
                {
                    uint threadId = GetCurrentThreadId();

                    // Builds a prefix such as "myhost:1234, Thread:[5678, 9]: " from the process
                    // name, process id, native thread id and managed thread id. On any exception
                    // the prefix is empty, so logging still goes ahead.
                    info = string.Format("{0}:{1}, Thread:[{2}, {3}]: ", ProcessName, PId, threadId, Thread.CurrentThread.ManagedThreadId);
                }
                catch (System.Exception)
                {
                }

                return info;
            }
        }

        /// <summary>
        /// Used while Log to get information about variables needed in this assembly
        /// </summary>
        /// <param name="obj">any value
        /// </param>
        /// <returns>
        /// string with invariant information
        /// </returns>
        public static string GetInvariantString(Object obj)
        {
            // Doubles and DateTimes are formatted with the invariant culture, so 1.5 prints as
            // "1.5" even under a culture that would write "1,5". Every other type uses its own
            // ToString.
            if (obj is double)
            {
                return ((double)obj).ToString(CultureInfo.InvariantCulture);
            }

            if (obj is DateTime)
            {
                return ((DateTime)obj).ToString(CultureInfo.InvariantCulture);
            }

            return obj.ToString();
        }

        /// <summary>
        /// Log simple message
        /// </summary>
        /// <param name="strMessage">
        /// <param name="level">
        /// </param>
        public static void DoLog(string strMessage, LogLevel level)
        {
            // GetCallingAssembly is taken here, in each public overload, because inside DoLogInt
            // it would report this assembly instead of the caller. The caller's version ends up in
            // the event-log text.
            DoLogInt(Assembly.GetCallingAssembly(), level, strMessage);
        }

        /// <summary>
        /// log single message with exception
        /// </summary>
        /// <param name="strMessage">
        /// While writing the message: substitutin for place holders is only done, if the log is definitely enabled
        /// </param>
        /// <param name="level">Log Level of the message</param>
        /// <param name="exception">Thrown exception</param>
        /// <param name="args">List of args for placeholders</param>
        public static void DoLog(string strMessage, LogLevel level, Exception exception, params object[] args)
        {
            Assembly ass = Assembly.GetCallingAssembly();
            // The exception text, stack trace included, is appended after a newline before
            // formatting. If that text contains braces, string.Format inside TryFormat throws, and
            // the combined message is logged unformatted with its placeholders left in.
            strMessage = string.Format("{0}\n{1}", strMessage, exception);
            DoLogInt(ass, level, strMessage, args);
        }

        /// <summary>
        /// Log any message
        /// </summary>
        /// <param name="level">
        /// </param>
        /// <param name="strMessage">
        /// </param>
        /// <param name="args">
        /// </param>
        /// <example>
        /// string str = "Hello world!";
        /// DoLog(Logger.LogLevel.Debug, "Write {0}", str);
        /// </example>
        public static void DoLog(LogLevel level, string strMessage, params object[] args)
        {
            DoLogInt(Assembly.GetCallingAssembly(), level, strMessage, args);
        }

        /// <summary>
        /// Without an explicit level the message is logged as Debug. It then reaches the trace only
        /// when TraceListenerLogDebug is on, and never reaches the event log.
        /// </summary>
        public static void DoLog(string strMessage, params object[] args)
        {
            DoLogInt(Assembly.GetCallingAssembly(), LogLevel.Debug, strMessage, args);
        }

        public static Boolean IsDebugEnabled
        {
            get
            {
                return true;
            }
        }

        public static void LogServiceStarting()
        {
            LogServiceState("start pending");
        }

        public static void LogServiceStopping()
        {
            LogServiceState("stop pending");
        }

        public static void LogServiceShuttingDown()
        {
            LogServiceState("shutdown pending");
        }

        public static void LogServiceStarted()
        {
            LogServiceState("started successfully");
        }

        public static void LogServiceStopped()
        {
            LogServiceState("stopped");
        }

        /// <summary>
        /// Formats without ever throwing: the argument array is padded to cover every numbered
        /// placeholder, null and missing entries become the text "null", and collections are
        /// expanded. For example, "a {0} b {2}" with the single argument "x" gives a highest index
        /// of 3, the array ["x", "null", "null"] and the result "a x b null". On any exception,
        /// including a null args array, the unformatted message is returned.
        /// </summary>
        public static string TryFormat(string strMessage, params object[] args)
        {
            string result = strMessage;

            try
            {
                int totalArguments = args.Length;
                int highestPlaceholderIndex = GetHighestPlaceholderIndex(strMessage);
                if (highestPlaceholderIndex > totalArguments)
                {
                    totalArguments = highestPlaceholderIndex;
                }

                // The array takes the larger of the argument count and the highest bare
                // placeholder index plus one, so string.Format never runs short of arguments for
                // such placeholders.
                object[] arrObjects = new object[totalArguments];

                for (int i = 0; i < totalArguments; i++)
                {
                    if ((i < args.Length) && (args[i] != null))
                    {
                        arrObjects[i] = args[i];
                    }
                    else
                    {
                        arrObjects[i] = "null";
                    }
                }

                int nIndex = 0;
                // Each dictionary, list or other non-string enumerable argument is replaced at its
                // own index by a numbered listing built by recursive TryFormat calls. For example,
                // a list holding 2 and 5 becomes "IList [2]:\n0: Value: 2 \n1: Value: 5 ", and
                // null elements print as "null". IDictionary is tested first, so a type that is
                // both a dictionary and a list gets the dictionary form. Strings are excluded
                // because they are enumerable too.
                foreach (object value in args)
                {
                    IDictionary dictionary = value as IDictionary;
                    if (dictionary != null)
                    {
                        int count = dictionary.Count;
                        int n = 0;

                        StringBuilder stringBuilder = new StringBuilder("IDictionary [" + count + "]:");
                        foreach (object strKey in dictionary.Keys)
                        {
                            object currentElement = dictionary[strKey];
                            stringBuilder.Append(TryFormat("\n{0}: Key: {1}, Value: {2} ", n++, strKey, currentElement));
                        }

                        arrObjects[nIndex] = stringBuilder.ToString();
                    }
                    else if (value is IList)
                    {
                        IList list = (IList)value;
                        int count = list.Count;
                        int n = 0;

                        StringBuilder stringBuilder = new StringBuilder("IList [" + count + "]:");
                        foreach (Object currentElement in list)
                        {
                            stringBuilder.Append(TryFormat("\n{0}: Value: {1} ", n++, currentElement));
                        }

                        arrObjects[nIndex] = stringBuilder.ToString();
                    }
                    else if ((value is IEnumerable) && (!(value is string)))
                    {
                        IEnumerable enumerable = (IEnumerable)value;
                        int n = 0;

                        StringBuilder stringBuilder = new StringBuilder("IEnumerable:");
                        foreach (Object currentElement in enumerable)
                        {
                            stringBuilder.Append(TryFormat("\n{0}: Value: {1} ", n++, currentElement));
                        }

                        arrObjects[nIndex] = stringBuilder.ToString();
                    }
                    // nIndex follows the position in args, which never exceeds the padded array,
                    // so each replacement lands on its matching placeholder.
                    nIndex++;
                }

                result = string.Format(strMessage, arrObjects);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// The error code comes from the detail of an incoming FaultException&lt;T&gt;, otherwise
        /// from an exception that implements IOIBFault, otherwise it is 0. The three-argument
        /// overload then logs and builds the fault.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, Exception e) where T : Contracts.Faults.IOIBFault, new()
        {
            FaultException<T> fe;
            if ((fe = e as FaultException<T>) != null)
            {
                return CreateFault<T>(strMessage, e, fe.Detail.ErrorCode);
            }

            Contracts.Faults.IOIBFault ife;
            if ((ife = e as Contracts.Faults.IOIBFault) != null)
            {
                return CreateFault<T>(strMessage, e, ife.ErrorCode);
            }

            return CreateFault<T>(strMessage, e, 0);
        }

        /// <summary>
        /// Untyped variant: it logs at Warn and returns a plain FaultException whose reason holds
        /// the caller's text plus the full exception text.
        /// </summary>
        public static FaultException CreateFault(string strMessage, Exception e)
        {
            DoLog(strMessage + ": got exception: ", LogLevel.Warn, e);
            return new FaultException(strMessage + ": got exception: " + e);
        }

        public static FaultException<T> CreateFault<T>(string strMessage, Exception e, int nErrorCode) where T : Contracts.Faults.IOIBFault, new()
        {
            // Every typed fault is logged as a warning before the fault object is built. The error
            // code goes in front of the text and DoLog appends the exception.
            DoLog("ErrorCode:" + nErrorCode + " " + strMessage + ": got exception: ", LogLevel.Warn, e);
            T newFault = new T();
            newFault.ErrorCode = nErrorCode;
            // ExtendedMessage keeps the complete exception text with its stack trace, while the
            // reason chosen below is shorter.
            newFault.ExtendedMessage = e.ToString();

            SqlException sqlException = e as SqlException;
            Exception innerException = e.InnerException;
            // A connection failure is recognised only by stack-trace text. Either the outer trace
            // passes SqlConnection.OnError, or the inner exception's trace passes
            // SqlInternalConnection.OnError or DbConnectionPool.GetConnection.
            bool isSqlConnectionError = (e.StackTrace != null && e.StackTrace.Contains("SqlConnection.OnError"))
                || (innerException != null && innerException.StackTrace != null && innerException.StackTrace.Contains("SqlInternalConnection.OnError"))
                || (innerException != null && innerException.StackTrace != null && innerException.StackTrace.Contains("DbConnectionPool.GetConnection"));

            // For a connection failure there are three cases. A SqlException with State 0 gives a
            // reason naming its server. Any other SqlException gives the usual "message :
            // e.Message" reason. A non-SQL exception with such a trace gives the fixed connection
            // message without a server name. All other exceptions fall through to the "message :
            // e.Message" reason.
            if (isSqlConnectionError)
            {
                if (sqlException != null)
                {
                    if (sqlException.State == 0)
                    {
                        return new FaultException<T>(newFault, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server " + sqlException.Server);
                    }

                    return CreateFault(newFault, strMessage + " : " + e.Message);
                }

                return new FaultException<T>(newFault, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server!");
            }

            return CreateFault(newFault, strMessage + " : " + e.Message);
        }

        public static FaultException<T> CreateFault<T>(T newFault, string reason) where T : Contracts.Faults.IOIBFault, new()
        {
            return new FaultException<T>(newFault, reason);
        }

        public static FaultException<T> CreateFault<T>(string strMessage, int nErrorCode) where T : Contracts.Faults.IOIBFault, new()
        {
            DoLog(strMessage, LogLevel.Warn);
            T newFault = new T();
            newFault.ErrorCode = nErrorCode;
            newFault.ExtendedMessage = strMessage;
            return new FaultException<T>(newFault, strMessage);
        }

        /// <summary>
        /// Re-wraps an existing fault. The new detail keeps the inner error code and puts the
        /// caller's text in front of the inner extended message. The reason and the logged text are
        /// the inner extended message alone.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, T innerFault) where T : Contracts.Faults.IOIBFault, new()
        {
            string strMessage2 = strMessage + ": got exception: " + innerFault.ExtendedMessage;

            DoLog(innerFault.ExtendedMessage, LogLevel.Warn);

            T newFault = new T();
            newFault.ErrorCode = innerFault.ErrorCode;
            newFault.ExtendedMessage = strMessage2;

            return new FaultException<T>(newFault, innerFault.ExtendedMessage);
        }

        /// <summary>
        /// Catch exception and create faultexception
        /// </summary>
        /// <typeparam name="T">
        /// </typeparam>
        /// <param name="e">
        /// </param>
        /// <param name="strMessage">
        /// </param>
        public static void CreateAndThrowFault<T>(string strMessage, Exception e) where T : Contracts.Faults.IOIBFault, new()
        {
            // A FaultException<T> is rethrown as it is, so its detail and error code pass
            // unchanged through several layers of handlers.
            if (e is FaultException<T>)
            {
                throw e;
            }

            Contracts.Faults.IOIBFault ife;
            if ((ife = e as Contracts.Faults.IOIBFault) != null)
            {
                // This call always throws, so the zero-code fallback below runs only when e does
                // not implement IOIBFault.
                CreateAndThrowFault<T>(strMessage, e, ife.ErrorCode);
            }

            CreateAndThrowFault<T>(strMessage, e, 0);
        }

        /// <summary>
        /// Catch exception and create faultexception
        /// </summary>
        /// <typeparam name="T">
        /// </typeparam>
        /// <param name="e">
        /// </param>
        /// <param name="strMessage">
        /// </param>
        /// <param name="objects">
        /// </param>
        public static void CreateAndThrowFault<T>(Exception e, string strMessage, params object[] objects) where T : Contracts.Faults.IOIBFault, new()
        {
            if (e is FaultException<T>)
            {
                throw e;
            }

            // The placeholders are filled in before the error code is looked up, so both the fault
            // and its log line carry the formatted text.
            strMessage = TryFormat(strMessage, objects);
            CreateAndThrowFault<T>(strMessage, e, (e as Contracts.Faults.IOIBFault)?.ErrorCode ?? 0);
        }

        /// <summary>
        /// Catch exception and create faultexception
        /// </summary>
        /// <typeparam name="T">
        /// </typeparam>
        /// <param name="e">
        /// </param>
        /// <param name="strMessage">
        /// </param>
        public static void CreateAndThrowFault<T>(string strMessage, Exception e, int nErrorCode) where T : Contracts.Faults.IOIBFault, new()
        {
            throw CreateFault<T>(strMessage, e, nErrorCode);
        }

        public static void CreateAndThrowFault<T>(string strMessage, T innerFault) where T : Contracts.Faults.IOIBFault, new()
        {
            throw CreateFault<T>(strMessage, innerFault);
        }

        /// <summary>
        /// Send an email when an error or warning suppressed
        /// </summary>
        /// <param name="subject">
        /// </param>
        /// <param name="body">
        /// </param>
        public static void SendMail(string subject, string body)
        {
            try
            {
                // Any failure here, from reading the section to sending, is logged as a warning
                // and swallowed, so callers never see an exception.
                AdministrationConfigurationSection section = AdministrationConfigurationSection.GetSection();

                if (section == null)
                {
                    DoLog("SendMail: There is no administration section in the oib section", LogLevel.Warn);
                    return;
                }

                string strNotifyAddress = section.EmailNotificationAddress;
                string strFromAddress = section.OIBEmailAddress;
                string smtpServer = section.SMTPServer;

                // An empty subject argument falls back to the configured subject. Mail is sent
                // only when both the notify address and the SMTP server are non-empty.
                string strSubject = subject != String.Empty ? subject : section.EmailSubject;
                if (strNotifyAddress != String.Empty && smtpServer != String.Empty)
                {
                    SendMailToList(strNotifyAddress, smtpServer, strFromAddress, strSubject, body);
                }
            }
            catch (Exception e)
            {
                DoLog("SendMail: ", LogLevel.Warn, e);
            }
        }

        #endregion

        #region Methods

        private static void SendMailToList(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            char[] ss = { ';' };
            // The address setting may list several recipients separated by ';', and each is sent
            // as its own message. An exception on one send leaves the loop, so later recipients
            // get nothing and the error reaches the catch in SendMail.
            string[] strNotifyAddresses = strNotifyAddress.Split(ss);
            foreach (string currentNotifyAddress in strNotifyAddresses)
            {
                SendMailToOneEmail(currentNotifyAddress, smtpServer, strFromAddress, strSubject, body);
            }
        }

        private static void SendMailToOneEmail(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            MailMessage newMessage = new MailMessage(strFromAddress, strNotifyAddress)
            {
                Subject = strSubject, 
                Body = body
            };

            SmtpClient client = new SmtpClient(smtpServer);
            // Each message uses its own SmtpClient built from the server name. A successful send
            // is logged at Warn, so it also reaches the event log.
            client.Send(newMessage);

            DoLog("Send email successfully to " + strNotifyAddress + " with body: " + body, LogLevel.Warn);
        }

        #endregion

        private static bool IsEnabled(Assembly ass, LogLevel level)
        {
            return true;
        }

        /// <summary>
        /// Find the highest placeholder index in the message.
        /// 
        /// This is the index of the highest index as listed in the text.
        /// i.e. Test '{0}' '{4}' '{6}' will return 7.
        /// 
        /// If no placeholders exist leaving '{}', this method returns 0.
        /// </summary>
        /// <param name="message">Message which wil be queried for highest placeholder.</param>
        /// <returns>Index of the highest index plus one, 0 if no placeholders exist in the message.</returns>
        private static int GetHighestPlaceholderIndex(string message)
        {
            // Starts at -1, so a message without numeric placeholders returns 0.
            int largest = -1;

            try
            {
                int index = 0;
                while (true)
                {
                    // Scans from left to right. Each '{' is paired with the next '}', the text
                    // between them is parsed as an int, and the search resumes at that '}'. For
                    // "{1} {x} {3" the first two pairs yield 1 and nothing; the last '{' has no
                    // '}', so the loop ends and 2 is returned. Only text that parses wholly as an
                    // int counts.
                    int start = message.IndexOf("{", index, StringComparison.Ordinal);

                    if (start == -1)
                    {
                        break;
                    }

                    int end = message.IndexOf("}", start, StringComparison.Ordinal);
                    if (end == -1)
                    {
                        break;
                    }

                    int parsed;
                    if (int.TryParse(message.Substring(start + 1, end - (start + 1)), out parsed))
                    {
                        if (parsed > largest)
                        {
                            largest = parsed;
                        }
                    }

                    index = end;
                }
            }
            catch (System.Exception)
            {
            }

            return largest + 1;
        }

        /// <summary>
        /// Do the real logging, all other DoLogXXX functions are calling this one
        /// </summary>
        /// <param name="ass">Calling assembly</param>
        /// <param name="level">Log level</param>
        /// <param name="strMessage">Message which will be logged, maybe containg place holders</param>
        /// <param name="args">List of args for place holders</param>
        private static void DoLogInt(Assembly ass, LogLevel level, string strMessage, params object[] args)
        {
            // Info, Warn and Error always go to both the trace and the event log, so their message
            // is formatted up front.
            if (level != LogLevel.Debug)
            {
                var strTraceMessage = TryFormat(strMessage, args);
                // The event-log text adds the process and thread prefix and the caller's assembly
                // version to the formatted message.
                var strEventLogMessage = GetEventLogString(strTraceMessage, ass);

                try
                {
                    Trace.WriteLine(GetTraceString(strTraceMessage));
                }
                catch
                {
                }

                DoEventLogInternal(strEventLogMessage, level);

                if (IsEnabled(ass, level))
                {
                    DoLogInternal(ass, strTraceMessage, level);
                }
            }
            else
            {
                // Debug messages are formatted only when the trace switch is on or when IsEnabled
                // asks for the message. If both happen, the formatted text is reused.
                string strTraceMessage = null;
                if (TraceListenerLogDebug)
                {
                    strTraceMessage = TryFormat(strMessage, args);
                    try
                    {
                        Trace.WriteLine(GetTraceString(strTraceMessage));
                    }
                    catch
                    {
                    }
                }

                if (IsEnabled(ass, level))
                {
                    if (strTraceMessage == null)
                    {
                        strTraceMessage = TryFormat(strMessage, args);
                    }
                    DoLogInternal(ass, strTraceMessage, level);
                }
            }
        }

        /// <summary>
        /// The declaration order is Debug, Info, Error, Warn, so Warn has a higher numeric value
        /// than Error. This class only ever compares levels for equality.
        /// </summary>
        public enum LogLevel
        {
            Debug, 
            Info, 
            Error, 
            Warn
        }

        /// <summary>
        /// The source is named after the entry assembly, or after the process file name for native
        /// hosts. Sources still bound to SIPLACE_OIB are moved to CYRETIX_AS_Log; creating or
        /// moving a source needs admin rights, so on failure the shared "Unknown OIB Client" source
        /// is tried instead.
        /// </summary>
        protected static EventLog GetEventLog()
        {
            // The creation path runs only while nothing is cached and the latch is clear. After
            // that, calls return the cached log, or null once the latch is set.
            if (s_eventLog == null && !s_bCannotCreateEventLog)
            {
                bool bSourceCreated = false;

                Assembly entryAssembly = Assembly.GetEntryAssembly();

                string sourceName;

                if (entryAssembly != null)
                {
                    sourceName = entryAssembly.GetName().Name;
                }
                else
                {
                    // executable is a native one and does not have an assembly version
                    // use Filename instead
                    string fileName = Process.GetCurrentProcess().MainModule.ModuleName;
                    // A native host named "host.exe" gives the source name "host".
                    if (fileName.ToLower().EndsWith(".exe"))
                    {
                        fileName = fileName.Replace(".exe", string.Empty);
                    }

                    sourceName = fileName;
                }

                try
                {
                    if (!EventLog.SourceExists(sourceName))
                    {
                        EventLog.CreateEventSource(sourceName, "CYRETIX_AS_Log");
                    }
                    else
                    {
                        // An existing source still mapped to the old log is deleted and recreated
                        // under the new log. bSourceCreated then triggers the notice entry written
                        // below.
                        if (EventLog.LogNameFromSourceName(sourceName, ".").ToUpper() == "SIPLACE_OIB")
                        {
                            EventLog.DeleteEventSource(sourceName);
                            EventLog.CreateEventSource(sourceName, "CYRETIX_AS_Log");
                            bSourceCreated = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event source " + sourceName + " on Event Log CYRETIX_AS_Log: " + e);
                    // If the fallback attempt also fails, its exception is swallowed here and the
                    // EventLog below is still built with the fallback name. Any later write error
                    // is swallowed by DoEventLogInternal.
                    sourceName = "Unknown OIB Client";
                    try
                    {
                        if (!EventLog.SourceExists(sourceName))
                        {
                            EventLog.CreateEventSource(sourceName, "CYRETIX_AS_Log");
                        }
                        else
                        {
                            if (EventLog.LogNameFromSourceName(sourceName, ".").ToUpper() == "SIPLACE_OIB")
                            {
                                EventLog.DeleteEventSource(sourceName);
                                EventLog.CreateEventSource(sourceName, "CYRETIX_AS_Log");
                                bSourceCreated = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // Only a failure to build the EventLog object sets the latch. An
                    // overflow-policy change that throws SecurityException is only traced, and the
                    // log is still used.
                    s_eventLog = new EventLog {Source = sourceName};

                    try
                    {
                        s_eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 14);
                    }
                    catch (System.Security.SecurityException e)
                    {
                        Trace.WriteLine("Got exception when trying to modify overflow policy of event log " + sourceName + " on Event Log CYRETIX_AS_Log: " + e);
                    }

                    // The notice is written once, in the call that moved the source away from the
                    // old log.
                    if (bSourceCreated)
                    {
                        s_eventLog.WriteEntry("A new event log has bee created.  (CYRETIX_AS_Log).  OIB will continue to log to the old log SIPLACE_OIB until the computer has bee restarted.  After restart CYRETIX_AS_Log will be used.");
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + sourceName + " on Event Log CYRETIX_AS_Log: " + e);
                    s_bCannotCreateEventLog = true;
                }
            }

            return s_eventLog;
        }

        /// <summary>
        /// Unlike GetEventLog, the source name comes from the caller and is used only on the first
        /// call that builds the log. Later calls return the cached log whatever name they pass.
        /// </summary>
        protected static EventLog GetSecurityEventLog(string eventLogSourceName)
        {
            if (s_securityEventLog == null && !s_bCannotCreateSecurityEventLog)
            {
                try
                {
                    if (!EventLog.SourceExists(eventLogSourceName))
                    {
                        EventLog.CreateEventSource(eventLogSourceName, "CYRETIX_AS_Security");
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event source " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + e);
                    eventLogSourceName = "Unknown OIB Client";
                    try
                    {
                        if (!EventLog.SourceExists(eventLogSourceName))
                        {
                            EventLog.CreateEventSource(eventLogSourceName, "CYRETIX_AS_Security");
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // s_securityEventLog is assigned before the overflow policy and maximum size
                    // are changed. If either change throws, the latch is set, but the log already
                    // assigned is still returned, both now and on later calls.
                    s_securityEventLog = new EventLog() {Source = eventLogSourceName};

                    s_securityEventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 30);

                    s_securityEventLog.MaximumKilobytes = 102400;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + e);
                    s_bCannotCreateSecurityEventLog = true;
                }
            }

            return s_securityEventLog;
        }

        private static string GetEventLogString(string strMessage, Assembly callingAssembly)
        {
            StringBuilder builder = new StringBuilder(Info);
            builder.Append(strMessage);
            builder.AppendLine();
            if (callingAssembly != null)
            {
                builder.Append("Version: ");
                builder.Append(callingAssembly.GetName().Version);
            }

            return builder.ToString();
        }

        private static string GetTraceString(string strMessage)
        {
            DateTime now = DateTime.Now;

            // Gives lines such as "14:05:7:42[5678, 9]:message": the culture's short time, then
            // seconds and milliseconds without padding, then the native and managed thread ids.
            StringBuilder builder = new StringBuilder(now.ToShortTimeString());

            builder.Append(":");
            builder.Append(now.Second);
            builder.Append(":");
            builder.Append(now.Millisecond);

            builder.Append("[");
            builder.Append(GetCurrentThreadId());

            builder.Append(", ");
            builder.Append(Thread.CurrentThread.ManagedThreadId);
            builder.Append("]:");

            builder.Append(strMessage);
            return builder.ToString();
        }

        private static void DoLogInternal(Assembly ass, string strMessage, LogLevel level)
        {
        }

        /// <summary>
        /// Debug is never written here, Info is skipped while DoNotLogInfoInEventLog is set, and a
        /// null log from GetEventLog is skipped. Every exception is swallowed, so writing to the
        /// event log can never fail its caller.
        /// </summary>
        private static void DoEventLogInternal(string strMessage, LogLevel level)
        {
            try
            {
                if (level == LogLevel.Info)
                {
                    if (DoNotLogInfoInEventLog)
                    {
                        return;
                    }

                    GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Information);
                }
                else if (level == LogLevel.Error)
                {
                    GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Error);
                }
                else if (level == LogLevel.Warn)
                {
                    GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Warning);
                }
            }
            catch
            {
            }
        }

        private static void LogServiceState(string strState)
        {
            try
            {
                // A null entry assembly, as in a native host, throws here, and the catch drops the
                // state message without logging it.
                AssemblyName cyretixName = Assembly.GetEntryAssembly().GetName();
                DoLog("Service " + strState + ": " + cyretixName.FullName, LogLevel.Info);
            }
            catch
            {
            }
        }
    }
}
