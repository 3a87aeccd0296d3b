/*
 * Routes log messages to log4net, the Windows event log and System.Diagnostics trace, and turns
 * exceptions into WCF faults. log4net is bound only through reflection in the static constructor,
 * so when its assembly cannot be loaded every log4net step is skipped and messages still reach
 * trace and the event log. Each public DoLog overload captures its calling assembly, and DoLogInt
 * then gets a per-assembly logger from GetLog, formats the text with TryFormat and writes it to
 * trace, log4net and, above Debug, the event log. The log4net setup, the logger cache, both event
 * log handles and the registry flag are static and built lazily on first use. The CreateFault and
 * CreateAndThrowFault methods log the error and wrap it in a FaultException<T> whose detail
 * carries an error code.
 */
using System;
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
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;
using System.Diagnostics.Tracing;
using System.IO;
using System.Security.Principal;
using System.Collections.Concurrent;
using System.Collections;
using Microsoft.Win32;

namespace Cyretix.As.Oib.Common.Proxy.Logging
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets the IOibLogger instance be used from another AppDomain
    /// through a proxy, while all real work is static.
    /// </summary>
    public class Logger : MarshalByRefObject, IOibLogger
    {
        #region EventLog
        /// <summary>
        /// Built once by GetEventLog and reused. It stays null after a failed attempt, and
        /// s_bCannotCreateEventLog then stops further attempts.
        /// </summary>
        protected static EventLog s_eventLog = null;
        /// <summary>
        /// Built once by GetSecurityEventLog, so only the source name passed on that first
        /// successful call is used afterwards.
        /// </summary>
        private static EventLog s_securityEventLog = null;

        /// <summary>
        /// Set when creating the EventLog object failed, so later calls return null at once instead
        /// of retrying the slow event source checks on every message.
        /// </summary>
        private static bool s_bCannotCreateEventLog = false;
        private static bool s_bCannotCreateSecurityEventLog = false;
        #endregion

        #region Log4NetToOibLogger
        /// <summary>
        /// Null until TraceListenerLogDebug first reads the registry; after that the cached value
        /// is used for the life of the process.
        /// </summary>
        private static bool? s_bTraceListenerLogDebug = null;
        private static readonly string ProcessName = Process.GetCurrentProcess().ProcessName;
        private static readonly int PId = Process.GetCurrentProcess().Id;
        /// <summary>
        /// Must be set through SetConfigurationFile before the first log call: GetLog configures
        /// log4net only once, when it creates s_loggers.
        /// </summary>
        private static string s_configurationFile = null;
        /// <summary>
        /// Guards s_loggers and the one-time log4net configuration in GetLog.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Passed to log4net as the stack boundary type, so log4net's location info points at the
        /// caller of this class rather than into it.
        /// </summary>
        private static readonly Type LoggerType = typeof (Logger);

        /// <summary>
        /// Maps an assembly's simple name to its log4net logger. Held as object because log4net
        /// types are reached only through reflection.
        /// </summary>
        protected static Dictionary<string, object> s_loggers = null;

        /// <summary>
        /// DoLogOib casts OibLogLevel to this enum by number, so Debug 0, Info 1, Error 2, Warn 3
        /// must line up with OibLogLevel's values.
        /// </summary>
        public enum LogLevel
        {
            Debug,
            Info,
            Error,
            Warn
        }

        /// <summary>
        /// False when log4net could not be loaded; then GetLog returns null, IsEnabled returns true
        /// for every level and DoLogInternal does nothing.
        /// </summary>
        private static readonly bool Log4NetEnabled;
        /// <summary>
        /// Reflected handles to log4net members; they are only valid while Log4NetEnabled is true.
        /// </summary>
        private static readonly MethodInfo MiConfigureAndWatch;
        private static readonly MethodInfo MiGetLogger;
        private static readonly MethodInfo MiLog;
        private static readonly MethodInfo MiIsEnabledFor;
        /// <summary>
        /// Reflected log4net Level instances, passed as arguments to MiLog and MiIsEnabledFor.
        /// </summary>
        private static readonly object LevelDebug;
        private static readonly object LevelInfo;
        private static readonly object LevelWarn;
        private static readonly object LevelError;

        /// <summary>
        /// Loads log4net by its strong name and reflects the members this class needs. Any
        /// exception, such as the assembly not being found, leaves Log4NetEnabled false.
        /// </summary>
        static Logger()
        {
            try
            {
                var log4netAssembly = Assembly.Load("log4net, Version=1.2.11.0, Culture=neutral, PublicKeyToken=c59bbc51456f1f18");
                if (log4netAssembly != null)
                {
                    var iLoggerType = log4netAssembly.GetType("log4net.Core.ILogger");
                    var levelType = log4netAssembly.GetType("log4net.Core.Level");
                    MiLog = iLoggerType.GetMethod("Log", BindingFlags.Instance | BindingFlags.Public,
                        null, new[] {typeof (Type), levelType, typeof (Object), typeof(Exception) }, null);
                    MiIsEnabledFor = iLoggerType.GetMethod("IsEnabledFor", BindingFlags.Instance | BindingFlags.Public,
                        null, new[] {levelType}, null);
                    MiConfigureAndWatch =
                        log4netAssembly.GetType("log4net.Config.XmlConfigurator").GetMethod("ConfigureAndWatch",
                            BindingFlags.Static | BindingFlags.Public, null, new[] {typeof (FileInfo)}, null);
                    MiGetLogger =
                        log4netAssembly.GetType("log4net.Core.LoggerManager").GetMethod("GetLogger",
                            BindingFlags.Static | BindingFlags.Public, null, new[] {typeof (Assembly), typeof (String)},
                            null);
                    LevelDebug = levelType.GetField("Debug", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    LevelInfo = levelType.GetField("Info", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    LevelWarn = levelType.GetField("Warn", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    LevelError = levelType.GetField("Error", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    Log4NetEnabled = true;
                }
            }
            catch
            {
                Log4NetEnabled = false;
            }
        }

        /// <summary>
        /// The space before the line break separates the previous text from the break.
        /// </summary>
        public static string NewLine => " " + Environment.NewLine;

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        /// <summary>
        /// The native OS thread id from kernel32, which differs from Thread.ManagedThreadId; Info
        /// and GetTraceString show both.
        /// </summary>
        public static uint CurrentThreadId => GetCurrentThreadId();

        public static string CurrentProcessAndThreadInfo => Info;

        public static int ProcessId => PId;

        /// <summary>
        /// When true, DoEventLogInternal skips Info entries; Warn and Error still reach the event
        /// log.
        /// </summary>
        public static bool DoNotLogInfoInEventLog { get; set; }

        /// <summary>
        /// Reads the registry once: a nonzero int ProxiesTraceDebugLevel turns it on. The
        /// Wow6432Node path is tried only when the first key is missing. With no key, a value that
        /// is not an int, or a read error, the result is false.
        /// </summary>
        internal static bool TraceListenerLogDebug
        {
            get
            {
                if (!s_bTraceListenerLogDebug.HasValue)
                {
                    bool bValue = false;
                    try
                    {
                        var localMachineKey = Registry.LocalMachine;
                        var oibCmdKey = localMachineKey.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB");
                        if (oibCmdKey != null)
                        {
                            var oVal = oibCmdKey.GetValue("ProxiesTraceDebugLevel");
                            if (oVal is int)
                            {
                                int bVal = (int)oVal;
                                bValue = bVal != 0;
                            }
                        }
                        else
                        {
                            oibCmdKey = localMachineKey.OpenSubKey(@"SOFTWARE\Wow6432Node\SIPLACE\SIPLACE OIB");
                            var oVal = oibCmdKey?.GetValue("ProxiesTraceDebugLevel");
                            if (oVal is int)
                            {
                                int bVal = (int)oVal;
                                bValue = bVal != 0;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("ERROR: GetNewSetting: Can not get registry value; " + e);
                    }

                    s_bTraceListenerLogDebug = bValue;
                }

                return s_bTraceListenerLogDebug.Value;
            }
        }

        /// <summary>
        /// Builds a prefix such as "MyService:1234, Thread:[5678, 9]: " from process name, process
        /// id, native and managed thread id. On any exception it returns an empty string.
        /// </summary>
        internal static string Info
        {
            get
            {
                string info = "";
                try
                {
                    uint threadId = GetCurrentThreadId();

                    info = string.Format("{0}:{1}, Thread:[{2}, {3}]: ", ProcessName, PId, threadId,
                        Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception)
                {
                }
                return info;
            }
        }

        /// <summary>
        /// Rejects a path that does not exist with ArgumentException. A path set after the first
        /// log call has no effect, since GetLog configures log4net only once.
        /// </summary>
        public static void SetConfigurationFile(string configurationFileForLogging)
        {
            if (File.Exists(configurationFileForLogging))
            {
                s_configurationFile = configurationFileForLogging;
            }
            else
            {
                throw new ArgumentException(
                    "Configuration File not found: " + configurationFileForLogging,
                    nameof(configurationFileForLogging));
            }
        }

        /// <summary>
        /// Formats double and DateTime with the invariant culture, so 1.5 is "1.5" whatever the
        /// thread culture is; other types use their own ToString. obj must not be null.
        /// </summary>
        public static string GetInvariantString(object obj)
        {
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
        /// This overload logs the text as it is: DoLogInt is called without arguments, so TryFormat
        /// gets an empty array and only the placeholder padding applies.
        /// </summary>
        public static void DoLog(string strMessage, LogLevel level)
        {   //do not use convenient params, params will conflict with exceptions as they are resolved as object.
            var ass = Assembly.GetCallingAssembly();
            DoLogInt(ass, level, strMessage);
        }

        /// <summary>
        /// Logs at Debug. The calling assembly must be read here, in the public method, because a
        /// nested call would report this assembly instead.
        /// </summary>
        public static void DoLog(string strMessage, params object[] args)
        {
            var ass = Assembly.GetCallingAssembly();
            DoLogInt(ass, LogLevel.Debug, strMessage, args);
        }

        public static void DoLog(LogLevel level, string strMessage, params object[] args)
        {
            var ass = Assembly.GetCallingAssembly();
            DoLogInt(ass, level, strMessage, args);
        }

        /// <summary>
        /// The exception's ToString text is appended after a line break before formatting. If that
        /// text makes the result an invalid format string, TryFormat falls back to the unformatted
        /// text.
        /// </summary>
        public static void DoLog(string strMessage, LogLevel level, Exception exception, params object[] args)
        {
            var ass = Assembly.GetCallingAssembly();
            strMessage = string.Format("{0}\n{1}", strMessage, exception);
            DoLogInt(ass, level, strMessage, args);
        }

        /// <summary>
        /// A null logger, as returned by GetLog when log4net is missing or the logger could not be
        /// made, counts as disabled.
        /// </summary>
        private static bool IsEnabledFor(object logger, object level)
        {
            if (logger == null)
            {
                return false;
            }
            return (bool) MiIsEnabledFor.Invoke(logger, BindingFlags.Instance | BindingFlags.Public, null,
                new[] {level}, null);
        }

        /// <summary>
        /// True when log4net is not loaded, matching IsEnabled, which then logs every level.
        /// </summary>
        public static bool IsDebugEnabled => !Log4NetEnabled || IsEnabledFor(GetLog(Assembly.GetCallingAssembly()), LevelDebug);

        public static bool IsInfoEnabled => !Log4NetEnabled || IsEnabledFor(GetLog(Assembly.GetCallingAssembly()), LevelInfo);

        #region LogWcfMessages
        /// <summary>
        /// These go through LogServiceState, which logs at Info from inside this class, so the
        /// logger used is the one for this assembly, not for the caller.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Pads missing arguments so a short args array cannot make string.Format throw. Example:
        /// "{0} and {2}" with args ["a"] gives a highest index of 3, so formattedArgs is ["a",
        /// "null", "null"] and the result is "a and null". On any exception, including a null args
        /// array, the raw message is returned.
        /// </summary>
        public static string TryFormat(string strMessage, params object[] args)
        {
            var result = strMessage;
            try
            {
                var argsNum = args.Length;
                // Returns highest placeholder index plus one, so argsNum grows to cover every
                // placeholder written in the text.
                var maxIndex = GetHighestPlaceholderIndex(strMessage);

                if (maxIndex > argsNum)
                {
                    argsNum = maxIndex;
                }

                var formattedArgs = new object[argsNum];
                // The loop fills every slot of formattedArgs; null args and missing ones become
                // "null".
                for (var index = 0; index < argsNum; index++)
                {
                    if ((index < args.Length) && (args[index] != null))
                    {
                        formattedArgs[index] = args[index];
                    }
                    else
                    {
                        formattedArgs[index] = "null";
                    }
                }

                //convert collections to string
                var i = 0;
                // Collections other than strings are replaced by the result of their Log()
                // extension, so their contents, not the type name, reach the text. i follows the
                // position in args, which never exceeds formattedArgs.
                foreach (var arg in args)
                {
                    if (arg is IDictionary || arg is IList || (arg is IEnumerable && !(arg is string)))
                    { 
                        formattedArgs[i] = arg.Log();
                    }
                    i++;
                }

                result = string.Format(strMessage, formattedArgs);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// The level check comes first so disabled messages are not formatted. Debug messages never
        /// reach the event log. When the level is disabled, the registry flag can still send the
        /// message to trace.
        /// </summary>
        private static void DoLogInt(Assembly ass, LogLevel level, string strMessage, params object[] args)
        {
            var logger = GetLog(ass);

            if (IsEnabled(logger, level))
            {
                var strMsg = TryFormat(strMessage, args);

                WriteTrace(strMsg);

                DoLogInternal(logger, strMsg, level);

                if (level != LogLevel.Debug)
                {
                    // The event log entry gets the process and thread prefix and the calling
                    // assembly's version appended.
                    var strEvent = GetEventLogString(strMsg, ass);
                    DoEventLogInternal(strEvent, level);
                }
            }
            else if (TraceListenerLogDebug)
            {
                WriteTrace(TryFormat(strMessage, args));
            }
        }

        /// <summary>
        /// Trace listener failures are swallowed so logging never throws into the caller.
        /// </summary>
        private static void WriteTrace(string message)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine(GetTraceString(message));
            }
            catch
            {
            }
        }

        #region LogEvents

        /// <summary>
        /// Creates the event log handle once. The source name comes from the entry assembly name,
        /// else the main module file name, else "UnknownProcess". If the source cannot be
        /// registered, which usually needs administrator rights, a shared fallback source name is
        /// tried instead.
        /// </summary>
        protected static EventLog GetEventLog()
        {
            if ((s_eventLog == null) && (!s_bCannotCreateEventLog))
            {
                var bNewSource = false;
                Assembly assembly = Assembly.GetEntryAssembly();
                string strEventLogSourceName = null;
                if (assembly != null)
                    strEventLogSourceName = assembly.GetName().Name;
                if (strEventLogSourceName == null)
                {
                    strEventLogSourceName = Process.GetCurrentProcess().MainModule?.ModuleName;
                    if (strEventLogSourceName != null && strEventLogSourceName.ToUpperInvariant().EndsWith(".EXE"))
                    {
                        strEventLogSourceName = strEventLogSourceName.Replace(".exe", "");
                    }
                }
                if (strEventLogSourceName == null) strEventLogSourceName = "UnknownProcess"; 

                try
                {
                    // A new source is registered under the new log name. An existing source under
                    // another log is left alone unless it is the old log checked below.
                    if (!EventLog.SourceExists(strEventLogSourceName))
                    {
                        EventLog.CreateEventSource(strEventLogSourceName, "CYRETIX_AS_Log");
                    }
                    else
                    {
                        // A source still registered under SIPLACE_OIB is moved to CYRETIX_AS_Log.
                        // The notice written below says the move takes effect only after a
                        // restart.
                        if (EventLog.LogNameFromSourceName(strEventLogSourceName, ".").ToUpperInvariant() == "SIPLACE_OIB")
                        {
                            EventLog.DeleteEventSource(strEventLogSourceName);
                            EventLog.CreateEventSource(strEventLogSourceName, "CYRETIX_AS_Log");
                            bNewSource = true;
                        }
                    }
                }
                catch (Exception eEvSource)
                {
                    // The fallback path repeats the same check and move for the shared source
                    // name, and ignores any failure there.
                    Trace.WriteLine("Got exception when trying to create event source " + strEventLogSourceName + " on Event Log CYRETIX_AS_Log: " + eEvSource);

                    strEventLogSourceName = "Unknown OIB Client";
                    try
                    {
                        if (!EventLog.SourceExists(strEventLogSourceName))
                        {
                            EventLog.CreateEventSource(strEventLogSourceName, "CYRETIX_AS_Log");
                        }
                        else
                        {
                            if (EventLog.LogNameFromSourceName(strEventLogSourceName, ".").ToUpperInvariant() == "SIPLACE_OIB")
                            {
                                EventLog.DeleteEventSource(strEventLogSourceName);
                                EventLog.CreateEventSource(strEventLogSourceName, "CYRETIX_AS_Log");
                                bNewSource = true;
                            }
                        }
                    }
                    catch
                    { }
                }

                try
                {
                    // The handle is built even if registering the source failed; writing may still
                    // work if the source already exists elsewhere.
                    s_eventLog = new EventLog
                    {
                        Source = strEventLogSourceName
                    };

                    try
                    {
                        // Overwrites entries older than 14 days when the log is full. Lacking
                        // permission is only traced, and the handle is still kept.
                        s_eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 14);
                    }
                    catch (System.Security.SecurityException eEv)
                    {
                        Trace.WriteLine("Got exception when trying to modify overflow policy of event log " + strEventLogSourceName + " on Event Log CYRETIX_AS_Log: " + eEv);
                    }

                    // Written once, at creation, only when a source was moved from the old log to
                    // the new one in this call.
                    if (bNewSource)
                    {
                        s_eventLog.WriteEntry("A new event log has bee created.  (CYRETIX_AS_Log).  OIB will continue to log to the old log SIPLACE_OIB until the computer has bee restarted.  After restart CYRETIX_AS_Log will be used.");
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + strEventLogSourceName + " on Event Log CYRETIX_AS_Log: " + e);
                    // Only a failure here sets the flag; failures in registering the source alone
                    // do not.
                    s_bCannotCreateEventLog = true; //remember that we failed
                }
            }

            return s_eventLog;
        }

        /// <summary>
        /// Same lazy pattern as GetEventLog but for the security log, with 30-day overwrite and a
        /// 100 MB (102400 KB) size limit. Unlike GetEventLog, a failure to change those settings
        /// sets the failure flag, and the method then keeps returning null.
        /// </summary>
        protected static EventLog GetSecurityEventLog(string eventLogSourceName)
        {
            if ((s_securityEventLog == null) && (!s_bCannotCreateSecurityEventLog))
            {
                try
                {
                    if (!EventLog.SourceExists(eventLogSourceName))
                    {
                        EventLog.CreateEventSource(eventLogSourceName, "CYRETIX_AS_Security");
                    }
                }
                catch (Exception eEvSource)
                {
                    Trace.WriteLine("Got exception when trying to create event source " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + eEvSource);

                    eventLogSourceName = "Unknown OIB Client";

                    try
                    {
                        if (!EventLog.SourceExists(eventLogSourceName))
                        {
                            EventLog.CreateEventSource(eventLogSourceName, "CYRETIX_AS_Security");
                        }
                    }
                    catch
                    { }
                }

                try
                {
                    s_securityEventLog = new EventLog
                    {
                        Source = eventLogSourceName
                    };

                    s_securityEventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 30);
                    s_securityEventLog.MaximumKilobytes = 102400;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + e);
                    s_bCannotCreateSecurityEventLog = true; //remember that we failed
                }
            }

            return s_securityEventLog;
        }
        #endregion

        #region DependentMethodsFromLogger

        /// <summary>
        /// Returns the cached log4net logger for the assembly's simple name, creating it under
        /// LockObject on first use. The first call ever also configures log4net with
        /// ConfigureAndWatch, using s_configurationFile or, if that is empty, the AppDomain's
        /// configuration file.
        /// </summary>
        private static object GetLog(Assembly callingAssembly)
        {
            if (!Log4NetEnabled)
            {
                return null;
            }
            lock (LockObject)
            {
                if (callingAssembly == null)
                {
                    return null;
                }
                if (s_loggers == null)
                {
                    s_loggers = new Dictionary<string, object>();

                    object[] invokeArgs = new object[] { string.IsNullOrEmpty(s_configurationFile) ? 
                        new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile) : new FileInfo(s_configurationFile) };
                    MiConfigureAndWatch.Invoke(null, BindingFlags.Static | BindingFlags.InvokeMethod,
                        null, invokeArgs, null);
                }
                String loggerName = callingAssembly.GetName().Name;
                // A logger that failed to be created is not cached, so each later call for that
                // assembly tries again and returns null until it succeeds.
                if (!s_loggers.TryGetValue(loggerName, out object log))
                {
                    try
                    {
                        object[] invokeArgs = new object[] { callingAssembly, loggerName };
                        log = MiGetLogger.Invoke(null,
                            BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, null, invokeArgs,
                            null);

                        s_loggers.Add(loggerName, log);

                        // Logs creation at Debug through the new logger itself; log4net then
                        // decides whether it is written.
                        MiLog.Invoke(log, new[] { LoggerType, LevelDebug, "Created new logger for " + loggerName, null });
                        return log;
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            // Creation errors go to the event log because log4net cannot be used
                            // for them.
                            GetEventLog()?.WriteEntry(e.Message, EventLogEntryType.Error);
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
                return log;
            }
        }

        /// <summary>
        /// Maps the enum to a reflected log4net level. Without log4net every level counts as
        /// enabled, so messages still reach trace and the event log.
        /// </summary>
        private static bool IsEnabled(object logger, LogLevel level)
        {
            if (Log4NetEnabled)
            {
                switch (level)
                {
                    case LogLevel.Debug:
                        return IsEnabledFor(logger, LevelDebug);
                    case LogLevel.Error:
                        return IsEnabledFor(logger, LevelError);
                    case LogLevel.Info:
                        return IsEnabledFor(logger, LevelInfo);
                    case LogLevel.Warn:
                        return IsEnabledFor(logger, LevelWarn);
                    default:
                        return false;
                }
            }
            return true; //no logger, than always log
        }

        /// <summary>
        /// Scans for "{n}" pairs and returns the highest n plus one, or 0 if none. Example: "{1} x
        /// {3}" gives 4. Text between braces that is not an integer is ignored, and scanning
        /// resumes at each closing brace.
        /// </summary>
        private static int GetHighestPlaceholderIndex(string message)
        {
            var highestPlaceholderIndex = -1;
            try
            {
                var startIndex = 0;
                while (true)
                {
                    var nextOpenBracketIndex = message.IndexOf("{", startIndex, StringComparison.Ordinal);
                    if (nextOpenBracketIndex == -1)
                        break;

                    var nextCloseBracketIndex = message.IndexOf("}", nextOpenBracketIndex, StringComparison.Ordinal);
                    if (nextCloseBracketIndex == -1)
                        break;

                    int number;
                    if (
                        int.TryParse(message.Substring(nextOpenBracketIndex + 1,
                            nextCloseBracketIndex - (nextOpenBracketIndex + 1)), out number))
                    {
                        if (number > highestPlaceholderIndex)
                            highestPlaceholderIndex = number;
                    }

                    startIndex = nextCloseBracketIndex;
                }
            }
            catch (Exception)
            {
            }
            return (highestPlaceholderIndex + 1);
        }

        /// <summary>
        /// Checks from the most detailed level down, so a logger that allows Debug reports Debug.
        /// Debug is also returned when nothing is enabled.
        /// </summary>
        public static LogLevel Level
        {
            get
            {
                // Without log4net the logger is null, every IsEnabledFor call fails and Debug is
                // returned.
                var logger = Logger.GetLog(Assembly.GetCallingAssembly());
                if (IsEnabledFor(logger, LevelDebug))
                {
                    return LogLevel.Debug;
                }
                if (IsEnabledFor(logger, LevelInfo))
                {
                    return LogLevel.Info;
                }
                if (IsEnabledFor(logger, LevelWarn))
                {
                    return LogLevel.Warn;
                }
                if (IsEnabledFor(logger, LevelError))
                {
                    return LogLevel.Error;
                }
                return LogLevel.Debug;
            }
        }

        private static string GetEventLogString(string strMessage, Assembly callingAssembly)
        {
            var result = new StringBuilder(Info);
            result.Append(strMessage);
            result.AppendLine();
            if (callingAssembly != null)
            {
                result.Append("Version: ");
                result.Append(callingAssembly.GetName().Version);
            }
            return result.ToString();
        }

        /// <summary>
        /// Example result: "14:05:7:123[5678, 9]:message", using the local short time, then
        /// seconds, milliseconds, native and managed thread id.
        /// </summary>
        private static string GetTraceString(string strMessage)
        {
            var now = DateTime.Now;
            var result = new StringBuilder(now.ToShortTimeString());
            result.Append(":");
            result.Append(now.Second);
            result.Append(":");
            result.Append(now.Millisecond);
            result.Append("[");
            result.Append(GetCurrentThreadId());
            result.Append(", ");
            result.Append(Thread.CurrentThread.ManagedThreadId);
            result.Append("]:");
            result.Append(strMessage);

            return result.ToString();
        }
        #endregion

        #region LogToLog4NetAndFile
        /// <summary>
        /// Calls log4net's ILogger.Log through reflection with the level matching the enum. A
        /// reflection or log4net error is written to the event log instead of being thrown.
        /// </summary>
        private static void DoLogInternal(object logger, string strMessage, LogLevel level)
        {
            if ((!Log4NetEnabled) || (logger == null))
            {
                return;
            }
            try
            {
                object[] args;
                switch (level)
                {
                    case LogLevel.Debug:
                        args = new object[] { LoggerType, LevelDebug, strMessage, null };
                        MiLog.Invoke(logger, BindingFlags.Instance | BindingFlags.Public, null, args, null);
                        break;
                    case LogLevel.Info:
                        args = new object[] { LoggerType, LevelInfo, strMessage, null };
                        MiLog.Invoke(logger, BindingFlags.Instance | BindingFlags.Public, null, args, null);
                        break;
                    case LogLevel.Error:
                        args = new object[] { LoggerType, LevelError, strMessage, null };
                        MiLog.Invoke(logger, BindingFlags.Instance | BindingFlags.Public, null, args, null);
                        break;
                    case LogLevel.Warn:
                        args = new object[] { LoggerType, LevelWarn, strMessage, null };
                        MiLog.Invoke(logger, BindingFlags.Instance | BindingFlags.Public, null, args, null);
                        break;
                }
            }
            catch (Exception e)
            {
                try
                {
                    GetEventLog()?.WriteEntry(e.ToString(), EventLogEntryType.Error);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Debug has no case here, so it is never written even if called with it. Only Info
        /// messages are cut: text longer than 31839 characters is shortened to its first 31838.
        /// </summary>
        private static void DoEventLogInternal(string strMessage, LogLevel level)
        {
            //write to event log
            try
            {
                switch (level)
                {
                    case LogLevel.Info:
                        if (DoNotLogInfoInEventLog) return;

                        if (strMessage.Length > 31839)
                        {
                            strMessage = strMessage.Substring(0, 31838);
                        }
                        GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Information);
                        break;
                    case LogLevel.Error:
                        GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Error);
                        break;
                    case LogLevel.Warn:
                        GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Warning);
                        break;
                }
            }
            catch
            {
                //Ignore errors if we could not log to eventlog or file.
            }
        }

        private static void LogServiceState(string strState)
        {
            try
            {
                string version = Assembly.GetEntryAssembly()?.GetName().FullName;
                string user = WindowsIdentity.GetCurrent().Name;

                DoLog(LogLevel.Info, "Service " + strState + ": " + version + " under windows account: " + user);
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region ExceptionHandling
        /// <summary>
        /// Chooses the error code and level by the exception type: an existing
        /// FaultException&lt;T&gt; keeps its code and is logged only at Info; an exception
        /// implementing IOIBFault gives its own code; anything else gets 0 at Warn.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, Exception e)
            where T : IOIBFault, new()
        {
            var fave = e as FaultException<T>;
            if (fave != null)
            {
                return CreateFault<T>(strMessage, e, fave.Detail.ErrorCode, LogLevel.Info);
            }
            var oibe = e as IOIBFault;
            if (oibe != null)
            {
                return CreateFault<T>(strMessage, e, oibe.ErrorCode);
            }
            return CreateFault<T>(strMessage, e, 0);
        }

        /// <summary>
        /// Non-generic variant: logs at Warn and puts the whole exception text, stack trace
        /// included, into the fault reason.
        /// </summary>
        public static FaultException CreateFault(string strMessage, Exception e)
        {
            DoLog(strMessage + ": got exception: ", LogLevel.Warn, e);
            return new FaultException(strMessage + ": got exception: " + e);
        }

        public static FaultException<T> CreateFault<T>(string strMessage, Exception e, int nErrorCode)
            where T : IOIBFault, new()
        {
            return CreateFault<T>(strMessage, e, nErrorCode, LogLevel.Warn);
        }

        /// <summary>
        /// Logs the exception, then builds a T detail carrying the code and the full exception
        /// text. Stack traces that show a failing SQL connection get a reason about the SQL Server
        /// instead of the exception message. e must not be null.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, Exception e, int nErrorCode, LogLevel level)
        where T : IOIBFault, new()
        {
            DoLog("ErrorCode:" + nErrorCode.ToString() + " " + strMessage + ": got exception: ", level, e);

            var fault = new T
            {
                ErrorCode = nErrorCode,
                ExtendedMessage = e.ToString()
            };

            var pbse = fault;

            var innerEx = e.InnerException;
            // The SQL case is recognised only by these stack trace substrings, on the exception or
            // its direct inner exception.
            if (((e.StackTrace != null) && e.StackTrace.Contains("SqlConnection.OnError"))
                || (innerEx?.StackTrace != null && innerEx.StackTrace.Contains("SqlInternalConnection.OnError"))
                || (innerEx?.StackTrace != null && innerEx.StackTrace.Contains("DbConnectionPool.GetConnection")))
            {
                var sqle = e as SqlException;
                if (sqle != null)
                {
                    // A SqlException with State 0 gets a reason naming its server; other
                    // SqlException states fall back to the plain message.
                    if (sqle.State == 0)
                    {
                        return new FaultException<T>(pbse,
                            "Opening the SQL Server Connection has failed. Please check the state of the SQL Server " +
                            sqle.Server);
                    }

                    return new FaultException<T>(pbse, strMessage + " : " + e.Message);
                }
                return new FaultException<T>(pbse, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server!");
            }

            return new FaultException<T>(pbse, strMessage + " : " + e.Message);
        }

        /// <summary>
        /// Wraps an existing detail object without logging it.
        /// </summary>
        public static FaultException<T> CreateFault<T>(T newFault, string reason)
            where T : IOIBFault, new()
        {
            return new FaultException<T>(newFault, reason);
        }

        /// <summary>
        /// Used when there is no exception: the message serves both as fault reason and as detail
        /// text.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, int nErrorCode)
            where T : IOIBFault, new()
        {
            DoLog(strMessage, LogLevel.Warn);
            var faultdetails = new T
            {
                ErrorCode = nErrorCode,
                ExtendedMessage = strMessage
            };

            return new FaultException<T>(faultdetails, strMessage);
        }

        /// <summary>
        /// Keeps the inner fault's error code. Its text becomes the reason, and the new message is
        /// prefixed to it in the detail.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, T innerFault)
            where T : IOIBFault, new()
        {
            var error = strMessage + ": got exception: " + innerFault.ExtendedMessage;
            DoLog(innerFault.ExtendedMessage, LogLevel.Warn);
            var faultdetails = new T
            {
                ErrorCode = innerFault.ErrorCode,
                ExtendedMessage = error
            };

            return new FaultException<T>(faultdetails, innerFault.ExtendedMessage);
        }

        /// <summary>
        /// Each call below throws, so the last line runs only when e is neither a
        /// FaultException&lt;T&gt; nor an IOIBFault.
        /// </summary>
        public static void CreateAndThrowFault<T>(string strMessage, Exception e)
            where T : IOIBFault, new()
        {
            if (e is FaultException<T>)
            {
                throw e;
            }
            var oibe = e as IOIBFault;
            if (oibe != null)
            {
                CreateAndThrowFault<T>(strMessage, e, oibe.ErrorCode);
            }
            CreateAndThrowFault<T>(strMessage, e, 0);
        }

        /// <summary>
        /// Formats the message with TryFormat first, then throws like the overload above, using
        /// error code 0 when e is not an IOIBFault.
        /// </summary>
        public static void CreateAndThrowFault<T>(Exception e, string strMessage, params object[] objects) where T : IOIBFault, new()
        {
            if (e is FaultException<T>)
            {
                throw e;
            }
            strMessage = TryFormat(strMessage, objects);
            var oibe = e as IOIBFault;
            CreateAndThrowFault<T>(strMessage, e, oibe?.ErrorCode ?? 0);
        }

        public static void CreateAndThrowFault<T>(string strMessage, Exception e, int nErrorCode)
            where T : IOIBFault, new()
        {
            // A FaultException<T> passed in is rebuilt with its own error code at Info level, not
            // rethrown as is.
            if (e != null)
            {
                var eW = e as FaultException<T>;
                if (eW != null)
                {
                    throw CreateFault<T>(strMessage, e, eW.Detail.ErrorCode, LogLevel.Info);
                }
                throw CreateFault<T>(strMessage, e, nErrorCode);
            }
            // A null exception leads to a fault built from the message and code alone.
            throw CreateFault<T>(strMessage, nErrorCode);
        }

        public static void CreateAndThrowFault<T>(string strMessage, T innerFault)
            where T : IOIBFault, new()
        {
            throw CreateFault<T>(strMessage, innerFault);
        }

        /// <summary>
        /// Reads the recipient list, sender, SMTP server and default subject from the
        /// administration configuration section. An empty subject falls back to the configured one.
        /// No mail is sent when the recipient list or SMTP server is empty. Any exception is logged
        /// at Warn rather than thrown.
        /// </summary>
        public static void SendMail(string subject, string body)
        {
            try
            {
                var configuration = AdministrationConfigurationSection.GetSection();
                if (configuration == null)
                {
                    DoLog("SendMail: There is no administration section in the oib section", LogLevel.Warn);
                    return;
                }

                var strNotifyAddress = configuration.EmailNotificationAddress;
                var strFromAddress = configuration.OIBEmailAddress;
                var smtpServer = configuration.SMTPServer;
                var strSubject = subject != string.Empty ? subject : configuration.EmailSubject;

                if ((strNotifyAddress != string.Empty) && (smtpServer != string.Empty))
                {
                    SendMailToList(strNotifyAddress, smtpServer, strFromAddress, strSubject, body);
                }
            }
            catch (Exception e)
            {
                DoLog("SendMail: ", LogLevel.Warn, e);
            }
        }

        /// <summary>
        /// Sends to each ';'-separated address in turn. An exception for one address ends the loop,
        /// so later addresses get no mail.
        /// </summary>
        private static void SendMailToList(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            var strTokens = strNotifyAddress.Split(new[] { ';' });

            foreach (var strOne in strTokens)
            {
                SendMailToOneEmail(strOne, smtpServer, strFromAddress, strSubject, body);
            }
        }

        /// <summary>
        /// A new SmtpClient is made per recipient. Success is logged at Warn, so the body also
        /// reaches the event log.
        /// </summary>
        private static void SendMailToOneEmail(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            var mm = new MailMessage(strFromAddress, strNotifyAddress)
            {
                Subject = strSubject,
                Body = body
            };

            var sc = new SmtpClient(smtpServer);

            sc.Send(mm);

            DoLog("Send email successfully to " + strNotifyAddress
                + " with body: "
                + body, LogLevel.Warn);
        }
        #endregion

        #region IOibLogger
        /// <summary>
        /// Instance entry points for IOibLogger that forward to the static methods, so the calling
        /// assembly, and with it the logger used, is always this one.
        /// </summary>
        public void DoLogOib(string strMessage, params object[] args)
        {
            DoLog(strMessage, args);
        }

        public void DoLogOib(OibLogLevel level, string strMessage, params object[] args)
        {
            // The cast keeps the numeric value, so the enums must agree as noted on LogLevel.
            DoLog((LogLevel)level, strMessage, args);
        }
        #endregion
    }
}
