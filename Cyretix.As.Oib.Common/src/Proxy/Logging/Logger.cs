/*
 * Sends each log message to three places: a log4net logger that is bound through reflection,
 * System.Diagnostics.Trace and the Windows event log. It also builds the WCF fault exceptions that
 * services throw and logs each one as it is created. Every public DoLog overload records the
 * calling assembly and hands off to DoLogInt. DoLogInt gets that assembly's logger from GetLog,
 * checks the level with IsEnabled, formats the text with TryFormat, then writes to Trace and
 * log4net, and to the event log for any level above Debug. All callers share the per-assembly
 * logger dictionary guarded by LockObject, the lazily created event logs with their failure flags,
 * and the cached registry switch. SetConfigurationFile takes effect only if it runs before the
 * first message is logged, because log4net is configured once, on that first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.Utilities;
using Microsoft.Win32;
namespace Cyretix.As.Oib.Common.Proxy.Logging
{
    /// <summary>
    /// Derives from MarshalByRefObject so an instance can be used across application domains
    /// through IOibLogger, but nearly all work happens in static members, so every caller in the
    /// process shares one set of loggers and event logs.
    /// </summary>
    public class Logger : MarshalByRefObject, IOibLogger
    {
        /// <exclude/>
        public enum LogLevel
        {
            /// <exclude/>
            Debug,
            /// <exclude/>
            Info,
            /// <exclude/>
            Error,
            /// <exclude/>
            Warn
        }

        /// <summary>
        /// Holds the event log for ordinary entries. GetEventLog creates it on first need and
        /// reuses it for the rest of the process.
        /// </summary>
        protected static EventLog s_eventLog;
        static EventLog s_securityEventLog;
        /// <summary>
        /// Set once building the event log has thrown; from then on GetEventLog stops retrying and
        /// returns null.
        /// </summary>
        static bool s_bCannotCreateEventLog;
        static bool s_bCannotCreateSecurityEventLog;
        /// <summary>
        /// Puts a space before the line break.
        /// </summary>
        public static string NewLine => " " + Environment.NewLine;

        [DllImport("kernel32.dll")]
        static extern uint GetCurrentThreadId();

        /// <summary>
        /// Native thread id from the operating system, which differs from the managed thread id
        /// printed next to it in trace and event log prefixes.
        /// </summary>
        public static uint CurrentThreadId => GetCurrentThreadId();

        public static string CurrentProcessAndThreadInfo => Info;

        public static int ProcessId => PId;

        /// <summary>
        /// When true, Info entries stay out of the event log; Warn and Error entries are still
        /// written there.
        /// </summary>
        public static bool DoNotLogInfoInEventLog { get; set; }

        #region LOG4Net
        /// <summary>
        /// Null until first read, so the registry is consulted only once per process and a changed
        /// value takes effect only after a restart.
        /// </summary>
        static bool? s_bTraceListenerLogDebug;
        /// <summary>
        /// Decides whether messages that the log4net level filters out are still written to Trace.
        /// </summary>
        internal static bool TraceListenerLogDebug
        {
            get
            {
                if (!s_bTraceListenerLogDebug.HasValue)
                {
                    bool value = false;
                    try
                    {
                        // Tries the native registry view first. The redirected 32-bit view is read
                        // only when this key does not exist, not when the key exists but lacks the
                        // value.
                        RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SIPLACE\\SIPLACE OIB");
                        if (key != null)
                        {
							object debugLevelAsObject = key.GetValue("ProxiesTraceDebugLevel");
							// Only a DWORD value counts, so 1 gives true and 0 gives false; a
							// string value or an absent value leaves the setting false.
							if (debugLevelAsObject is int nDebugLevel)
							{
								value = nDebugLevel != 0;
							}
                        }
                        else
                        {
                            key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\SIPLACE\\SIPLACE OIB");
                            object debugLevelAsObject = key?.GetValue("ProxiesTraceDebugLevel");
                            if (debugLevelAsObject is int nDebugLevel)
                            {
                                value = nDebugLevel != 0;
                            }
                        }
                    }
                    catch (Exception x)
                    {
                        // A registry error leaves value false, and that false is cached like any
                        // other result.
                        Trace.WriteLine("ERROR: GetNewSetting: Can not get registry value; " + x);
                    }

                    s_bTraceListenerLogDebug = value;
                }
                return s_bTraceListenerLogDebug.Value;
            }
        }

        /// <summary>
        /// Builds the prefix "name:pid, Thread:[native, managed]: ", e.g. "svc:1200, Thread:[5432,
        /// 7]: ". Any failure yields an empty prefix rather than an exception.
        /// </summary>
        internal static string Info
        {
            get
            {
                string processInfo = "";
                try
                {
                    uint nCurrentThreadId = GetCurrentThreadId();
                    string strMessage = string.Format("{0}:{1}, Thread:[{2}, {3}]: ",
                        ProcessName,
                        PId,
                        nCurrentThreadId,
                        Thread.CurrentThread.ManagedThreadId);
                    processInfo = strMessage;
                }
                catch (Exception)
                {
                }
                return processInfo;
            }
        }

        /// <summary>
        /// Read once during type initialisation and reused for every prefix.
        /// </summary>
        internal static readonly string ProcessName = Process.GetCurrentProcess().ProcessName;
        internal static readonly int PId = Process.GetCurrentProcess().Id;
        static string s_configurationFile;
        /// <summary>
        /// Guards s_loggers and the one-time log4net configuration done in GetLog.
        /// </summary>
        static readonly object LockObject = new object();

        /// <exclude />
        public override object InitializeLifetimeService()
        {
            // A null lease keeps a remoted instance alive for the lifetime of its application
            // domain, so clients holding a proxy do not see it expire.
            return null;
        }

        /// <summary>
        /// GetLog reads the stored path only when it builds the logger dictionary on the first log
        /// call. Calls made after that change the path but not the active configuration.
        /// </summary>
        public static void SetConfigurationFile(string configurationFileForLogging)
        {
            // A missing file throws ArgumentException and keeps the previous path.
            if (File.Exists(configurationFileForLogging))
            {
                s_configurationFile = configurationFileForLogging;
            }
            else
            {
                throw new ArgumentException("Configuration File not found: " + configurationFileForLogging,
                    nameof(configurationFileForLogging));
            }
        }

        /// <summary>
        /// Doubles and DateTimes use the invariant culture, so 1.5 gives "1.5" even where the
        /// current culture uses a decimal comma. Every other type uses its own ToString, so obj
        /// must be non-null.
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
		/// Each public overload calls Assembly.GetCallingAssembly itself and passes the result
		/// straight to DoLogInt, so the caller's assembly, not this one, selects the log4net
		/// logger. Adding a helper call in between would change which assembly is seen.
		/// </summary>
		public static void DoLog(string strMessage, LogLevel level)
		{
			DoLogInt(Assembly.GetCallingAssembly(), null, level, strMessage);
		}

		/// <summary>
		/// Logs at Debug; TryFormat applies args only when at least one is given.
		/// </summary>
		public static void DoLog(string strMessage, params object[] args)
		{
			DoLogInt(Assembly.GetCallingAssembly(), null, LogLevel.Debug, strMessage, args);
		}

		/// <summary>
		/// Logs at Debug level only when <paramref name="condition"/> is set, e.g. Logger.IsDebugEnabled.
		/// </summary>
		public static void DoLogIf(bool condition, string strMessage, params object[] args)
		{
			if (condition)
				DoLogInt(Assembly.GetCallingAssembly(), null, LogLevel.Debug, strMessage, args);
		}

        /// <summary>
        /// A null assembly falls back to the assembly that calls this overload. The declaring type
        /// goes to log4net, which uses it to find the frame it reports as the caller.
        /// </summary>
        public static void DoLog(Assembly assembly, Type callerStackBoundaryDeclaringType, string strMessage, params object[] args)
        {
            if (assembly == null)
                assembly = Assembly.GetCallingAssembly();

            DoLogInt(assembly, callerStackBoundaryDeclaringType, LogLevel.Debug, strMessage, args);
        }

        public static void DoLog(LogLevel level, string strMessage, params object[] args)
        {
            DoLogInt(Assembly.GetCallingAssembly(), null, level, strMessage, args);
        }

        public static void DoLog(Assembly assembly, Type callerStackBoundaryDeclaringType, LogLevel level, string strMessage, params object[] args)
        {
            if (assembly == null)
                assembly = Assembly.GetCallingAssembly();

            DoLogInt(assembly, callerStackBoundaryDeclaringType, level, strMessage, args);
        }

        /// <summary>
        /// The exception text is appended right after the message with no separator, and the whole
        /// string then goes through TryFormat. If args are given, braces inside the exception text
        /// can make formatting fail, and the text is then logged unformatted.
        /// </summary>
        public static void DoLog(string strMessage, LogLevel level, Exception exception, params object[] args)
        {
            strMessage += string.Format("Exception:{0}", exception);

            DoLogInt(Assembly.GetCallingAssembly(), null, level, strMessage, args);
        }

        public static void DoLog(Assembly assembly, Type callerStackBoundaryDeclaringType, string strMessage, LogLevel level, Exception exception, params object[] args)
        {
            if (assembly == null)
                assembly = Assembly.GetCallingAssembly();

            if (exception != null)
            {
                // Puts the exception on its own line; a null exception leaves the message
                // unchanged.
                strMessage = string.Format("{0}\n{1}", strMessage, exception);
            }

            DoLogInt(assembly, callerStackBoundaryDeclaringType, level, strMessage, args);
        }

        /// <summary>
        /// Calls log4net's ILogger.IsEnabledFor through reflection. A null logger, which GetLog
        /// returns when log4net is not loaded or a logger could not be created, counts as disabled.
        /// </summary>
        static bool IsEnabledFor(object logger, object level)
        {
            if (logger == null)
            {
                return false;
            }
            return (bool)MiIsEnabledFor.Invoke(logger, BindingFlags.Public | BindingFlags.Instance, null,
                new[] { level }, null);
        }

        public static bool IsDebugEnabled
        {
            get
            {
                // Without log4net every level counts as enabled, matching IsEnabled, so calls
                // guarded by this property still reach Trace and the event log.
                return !Log4NetEnabled || IsEnabledFor(GetLog(Assembly.GetCallingAssembly()), LevelDebug);
            }
        }

        public static bool IsInfoEnabled => !Log4NetEnabled || IsEnabledFor(GetLog(Assembly.GetCallingAssembly()), LevelInfo);

        public static void LogServiceStarting()
        {
            // These helpers log at Info through LogServiceState, so service state changes also
            // reach the event log unless DoNotLogInfoInEventLog is set.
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
        /// Returns the message unchanged when args is null or empty. Otherwise it fills the
        /// placeholders, and any formatting error returns the raw message instead of throwing.
        /// </summary>
        public static string TryFormat(string strMessage, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return strMessage;
            }
            string strMessageToLog = strMessage;

            //Added lines to log the object values in a format that is more readable
            try
            {
                int nLen = args.Length;

                // Sizes the argument array to the larger of the argument count and the placeholder
                // count. Example: "{0} and {2}" with one argument gives highestPlaceholder 3, so
                // args2 gets three slots.
                int highestPlaceholder = GetHighestPlaceholderIndex(strMessage);
                if (highestPlaceholder > nLen)
                {
                    nLen = highestPlaceholder;
                }
                
                object[] args2 = new object[nLen];

                // The loop fills every slot of args2; null args and missing ones (placeholder
                // index past args.Length) become the text "null" so string.Format does not throw.
                for (int i = 0; i < nLen; i++)
                {
                    if (i < args.Length && args[i] != null)
                    {
                        args2[i] = args[i];
                    }
                    else
                    {
                        args2[i] = "null";
                    }
                }
                
                int pos = 0;
                // Scans only the original args, so pos stays below args.Length. Collections other
                // than strings are replaced by the text from the Log extension, so their items
                // appear in the message instead of the type name.
                foreach (object arg in args)
                {
                    if (arg is IDictionary || arg is IList || arg is IEnumerable && !(arg is string))
                        args2[pos] = arg.Log();
                    pos++;
                }

                // If the text contains a brace sequence that string.Format rejects, the catch
                // below keeps the unformatted message.
                strMessageToLog = string.Format(strMessage, args2);
            }
            catch
            {
                //never fail here...
            }
            return strMessageToLog;
        }
        /// <summary>
        /// Every DoLog overload ends here. The logger for the given assembly decides the level, and
        /// the message is formatted only if some output will actually use it.
        /// </summary>
        static void DoLogInt(Assembly ass, Type callerStackBoundaryDeclaringType, LogLevel level, string strMessage, params object[] args)
        {
            object logger = GetLog(ass);
            // When log4net is loaded, the logger's configured level decides. Without log4net every
            // level passes here and DoLogInternal does nothing, so only Trace and the event log
            // receive the message.
            if (IsEnabled(logger, level))
            {
                string strMessageToLog = TryFormat(strMessage, args);
                // Trace receives every enabled message before log4net and the event log do.
                WriteTrace(strMessageToLog);
                DoLogInternal(logger, callerStackBoundaryDeclaringType, strMessageToLog, level);
                // Debug messages never reach the event log. The other levels get the process and
                // thread prefix and the calling assembly's version added first.
                if (level != LogLevel.Debug)
                {
					string eventLogString = GetEventLogString(strMessageToLog, ass);
					DoEventLogInternal(eventLogString, level);
				}
            }
            else
            {
                // A message below the log4net threshold, e.g. a Debug line while the logger is set
                // to Info, still goes to Trace when the registry switch read by
                // TraceListenerLogDebug is on.
                if (TraceListenerLogDebug)
                {
                    string strMessageToLog = TryFormat(strMessage, args);
                    WriteTrace(strMessageToLog);
                }
            }
        }
        static void WriteTrace(string message)
        {
            try
            {
                string strTrace = GetTraceString(message);
                Trace.WriteLine(strTrace);
            }
            catch
            { //never fail in this code...
            }
        }
        /// <summary>
        /// Picks an event source on first use, registers it if needed and caches the EventLog. Once
        /// constructing the EventLog has failed, the method returns null for the rest of the
        /// process.
        /// </summary>
        protected static EventLog GetEventLog()
        {
            if (s_eventLog == null && !s_bCannotCreateEventLog)
            {
                bool bEventLogToBeReplaced = false;

                // The source is the entry assembly's simple name. Without an entry assembly it is
                // the main module's file name, and when neither is available it is
                // "UnknownProcess".
                Assembly assembly = Assembly.GetEntryAssembly();
                string source;
                if (assembly != null)
                {
                    source = assembly.GetName().Name;
                }
                else
                {
                    source = Process.GetCurrentProcess().MainModule?.ModuleName;
                    if (source != null && source.ToUpperInvariant().EndsWith(".EXE"))
                    {
                        source = source.Replace(".exe", "");
                    }
                }
                if (source == null)
                {
                    source = "UnknownProcess";
                }

                try
                {
                    // Checking or registering a source can throw when the account lacks the needed
                    // rights; the catch then retries with a fixed fallback source name.
                    if (!EventLog.SourceExists(source))
                    {
                        EventLog.CreateEventSource(source, "CYRETIX_AS_Log");
                    }

                    else if (EventLog.LogNameFromSourceName(source, ".").ToUpperInvariant() == "SIPLACE_OIB")
                    {
                        // Moves a source that is registered on the older log name to the current
                        // log, and sets a flag so the notice below is written once through the new
                        // source.
                        EventLog.DeleteEventSource(source);
                        EventLog.CreateEventSource(source, "CYRETIX_AS_Log");
                        bEventLogToBeReplaced = true;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Got exception when trying to create event source " + source + " on Event Log CYRETIX_AS_Log: " + ex);
                    // If creation of the event log of the app name fails, we take the Unknown OIB Client

                    source = "Unknown OIB Client";

                    try
                    {
                        if (!EventLog.SourceExists(source))
                        {
                            EventLog.CreateEventSource(source, "CYRETIX_AS_Log");
                        }

                        else if (EventLog.LogNameFromSourceName(source, ".").ToUpperInvariant() == "SIPLACE_OIB")
                        {
                            EventLog.DeleteEventSource(source);
                            EventLog.CreateEventSource(source, "CYRETIX_AS_Log");
                            bEventLogToBeReplaced = true;
                        }
                    }
                    catch
                    {
                        //ignore
                    }
                }
                try
                {
                    // Only Source is set; the log the entry lands in comes from the source's
                    // registration at write time.
                    s_eventLog = new EventLog() { Source = source };
                    //we have experienced an exception from the underlying EventLog.Create call...
                    try
                    {
                        // Lets entries older than 14 days be overwritten when the log is full. A
                        // SecurityException here is only traced, and the log is still used.
                        s_eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 14);
                    }
                    catch (System.Security.SecurityException ex)
                    {
                        Trace.WriteLine("Got exception when trying to modify overflow policy of event log " + source + " on Event Log CYRETIX_AS_Log: " + ex);
                    }

                    if (bEventLogToBeReplaced)
                    {
                        s_eventLog.WriteEntry("A new event log has bee created.  (CYRETIX_AS_Log).  OIB will continue to log to the old log SIPLACE_OIB until the computer has bee restarted.  After restart CYRETIX_AS_Log will be used.");
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + source + " on Event Log CYRETIX_AS_Log: " + ex);
                    //we have experienced an exception from the underlying EventLog.Create call...
                    //could be a NetworkService permission error, or the invalid XP trusted appplications at work...
                    s_bCannotCreateEventLog = true;
                }
            }
            return s_eventLog;
        }

        /// <summary>
        /// Follows the same pattern as GetEventLog but for the security log. Only the name given on
        /// the first successful call matters, because later calls return the cached EventLog
        /// whatever name they pass.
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
                catch (Exception ex)
                {
                    Trace.WriteLine("Got exception when trying to create event source " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + ex);

                    // If creation of the event log of the app name fails, we take the Unknown OIB Client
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
                        //ignore
                    }
                }
                try
                {
                    // Keeps entries for at least 30 days and caps the log at 102400 KB, i.e. 100
                    // MB. If either call throws, the failure flag is set, but s_securityEventLog
                    // already holds the instance and is still returned.
                    s_securityEventLog = new EventLog() { Source = eventLogSourceName };
                    //we have experienced an exception from the underlying EventLog.Create call...
                    s_securityEventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 30);
                    s_securityEventLog.MaximumKilobytes = 102400;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Got exception when trying to create event log " + eventLogSourceName + " on Event Log CYRETIX_AS_Security: " + ex);
                    //we have experienced an exception from the underlying EventLog.Create call...
                    //could be a NetworkService permission error, or the invalid XP trusted appplications at work...
                    s_bCannotCreateSecurityEventLog = true;
                }
            }
            return s_securityEventLog;
        }

        // LOG4NET
        static readonly Type LoggerType = typeof(Logger);

        /// <summary>
        /// Maps an assembly's simple name to its log4net logger. GetLog creates it, together with
        /// the log4net configuration, on the first call and reads it only under LockObject.
        /// </summary>
        static Dictionary<string, object> s_loggers;
        /// <summary>
        /// True once the static constructor has loaded log4net and resolved its members. Every path
        /// that uses a reflected member checks this first.
        /// </summary>
        static readonly bool Log4NetEnabled;

        static readonly MethodInfo MiConfigureAndWatch;
        static readonly MethodInfo MiGetLogger;
        static readonly MethodInfo MiLog;
        static readonly MethodInfo MiIsEnabledFor;

        static readonly object LevelDebug;
        static readonly object LevelInfo;
        static readonly object LevelWarn;
        static readonly object LevelError;

        /// <summary>
        /// Binds to log4net through reflection, so the library needs no compile-time reference to
        /// it. If loading the assembly or a lookup throws, Log4NetEnabled stays false and output
        /// goes only to Trace and the event log.
        /// </summary>
        static Logger()
        {
            try
            {
                Assembly assembly = Assembly.Load("log4net, Version=1.2.11.0, Culture=neutral, PublicKeyToken=c59bbc51456f1f18");
                if (assembly != null)
                {
                    Type type = assembly.GetType("log4net.Core.ILogger");
                    Type levelType = assembly.GetType("log4net.Core.Level");

                    MiLog = type.GetMethod("Log", BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(Type), levelType, typeof(object), typeof(Exception) }, null);
                    MiIsEnabledFor = type.GetMethod("IsEnabledFor", BindingFlags.Public | BindingFlags.Instance, null, new[] { levelType }, null);
                    MiConfigureAndWatch = assembly.GetType("log4net.Config.XmlConfigurator").GetMethod("ConfigureAndWatch", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(FileInfo) }, null);
                    MiGetLogger = assembly.GetType("log4net.Core.LoggerManager").GetMethod("GetLogger", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(Assembly), typeof(string) }, null);

                    // A missing field gives a null level object rather than an exception.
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
        /// Returns the cached logger for an assembly and creates it on demand. It returns null when
        /// log4net is unavailable, when the assembly is null, or when creating the logger fails.
        /// </summary>
        static object GetLog(Assembly callingAssembly)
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
                    // Configures log4net from the file passed to SetConfigurationFile, or from the
                    // application's own configuration file when none was set. ConfigureAndWatch
                    // also reloads the settings when that file changes.
                    object[] parameterValues = { string.IsNullOrEmpty(s_configurationFile) ? new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile) : new FileInfo(s_configurationFile) };
                    MiConfigureAndWatch.Invoke(null, BindingFlags.InvokeMethod | BindingFlags.Static, null, parameterValues, null);
                }

                // Keys by simple name, so two versions of the same assembly share one logger.
                string key = callingAssembly.GetName().Name;
                if (!s_loggers.TryGetValue(key, out object logger))
                {
                    try
                    {
                        object[] parameterValues = { callingAssembly, key };
                        // Gets the logger from the repository chosen by the calling assembly,
                        // named after that assembly.
                        logger = MiGetLogger.Invoke(null, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, parameterValues, null);
                        s_loggers.Add(key, logger);
                        // The first message written to a new logger records its creation at Debug.
                        MiLog.Invoke(logger, new[] { LoggerType, LevelDebug, "Created new logger for " + key, null });
                        return logger;
                    }
                    catch (Exception ex)
                    {
                        // When the logger could not be obtained, the error goes to the event log
                        // and nothing is cached. The next call for this assembly tries again, and
                        // the null result makes this call's message count as disabled.
                        try
                        {
                            GetEventLog()?.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                        }
                        catch
                        {
                            //whatever...
                        }
                    }
                }
                return logger;
            }
        }

        /// <summary>
        /// Maps LogLevel to the matching reflected log4net level object; any value outside the four
        /// members is disabled.
        /// </summary>
        static bool IsEnabled(object logger, LogLevel level)
        {
            bool bEnabled;
            if (Log4NetEnabled)
            {
                switch (level)
                {
                    case LogLevel.Debug:
                        bEnabled = IsEnabledFor(logger, LevelDebug);
                        break;
                    case LogLevel.Error:
                        bEnabled = IsEnabledFor(logger, LevelError);
                        break;
                    case LogLevel.Info:
                        bEnabled = IsEnabledFor(logger, LevelInfo);
                        break;
                    case LogLevel.Warn:
                        bEnabled = IsEnabledFor(logger, LevelWarn);
                        break;
                    default:
                        bEnabled = false;
                        break;
                }
            }
            else
            {
                bEnabled = true;
            }
            return bEnabled;
        }

        /// <summary>
        /// Returns one more than the largest numeric placeholder, or 0 when there is none; "{1}
        /// {3}" gives 4. A placeholder with a format or alignment, such as "{0:N2}", does not parse
        /// as an integer and is not counted.
        /// </summary>
        static int GetHighestPlaceholderIndex(string message)
        {
            int highestIndex = -1;

            try
            {
                int findIndex = 0;

				while (true)
				{
					int leftBracketIndex = message.IndexOf("{", findIndex, StringComparison.Ordinal);
					if (leftBracketIndex == -1) break;
					int rightBracketIndex = message.IndexOf("}", leftBracketIndex, StringComparison.Ordinal);
					if (rightBracketIndex == -1) break;
					if (int.TryParse(message.Substring(leftBracketIndex + 1, rightBracketIndex - leftBracketIndex - 1), out int val))
					{
						if (val > highestIndex)
						{
							highestIndex = val;
						}
					}
					// Resumes the search at the closing brace, so each brace pair is examined
					// once.
					findIndex = rightBracketIndex;
				}
            }
            catch (Exception)
            {
                // just in case
            }

            return highestIndex + 1;
        }

        // new logging only
        public static LogLevel Level
        {
            get
            {
                // Reports the most verbose level enabled for the caller's logger, testing Debug,
                // Info, Warn and Error in that order. With no logger nothing is enabled, and the
                // fallback Debug is returned.
                object logger = GetLog(Assembly.GetCallingAssembly());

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

        static string GetEventLogString(string strMessage, Assembly callingAssembly)
        {
            StringBuilder strBuilder = new StringBuilder(Info);
            strBuilder.Append(strMessage);
            strBuilder.AppendLine();
            if (callingAssembly != null)
            {
                strBuilder.Append("Version: ");
                strBuilder.Append(callingAssembly.GetName().Version);
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// The trace prefix is the culture's short time, then the unpadded seconds and
        /// milliseconds, then the native and managed thread ids. At 14:05:07.042 in a culture whose
        /// short time is "HH:mm" this gives "14:05:7:42[5432, 7]:message".
        /// </summary>
        static string GetTraceString(string strMessage)
        {
            DateTime dateNow = DateTime.Now;
            StringBuilder strBuilder = new StringBuilder(dateNow.ToShortTimeString());
            strBuilder.Append(":");
            strBuilder.Append(dateNow.Second);
            strBuilder.Append(":");
            strBuilder.Append(dateNow.Millisecond);
            strBuilder.Append("[");
            strBuilder.Append(GetCurrentThreadId());
            strBuilder.Append(", ");
            strBuilder.Append(Thread.CurrentThread.ManagedThreadId);
            strBuilder.Append("]:");
            strBuilder.Append(strMessage);
            return strBuilder.ToString();
        }

        /// <summary>
        /// Passes the message to log4net's ILogger.Log through reflection with no exception object.
        /// A failure inside log4net is written to the event log instead of reaching the caller.
        /// </summary>
        static void DoLogInternal(object logger, Type callerStackBoundaryDeclaringType, string strMessage, LogLevel level)
        {
            if (!Log4NetEnabled || logger == null)
            {
                return;
            }

            try
            {
                if (callerStackBoundaryDeclaringType == null)
                {
                    // With Logger as the boundary type, log4net reports the frame that called into
                    // Logger as the location of the message.
                    callerStackBoundaryDeclaringType = LoggerType;
                }

                switch (level)
                {
                    case LogLevel.Debug:
                        {
                            object[] parameterValues = { callerStackBoundaryDeclaringType, LevelDebug, strMessage, null };
                            MiLog.Invoke(logger, BindingFlags.Public | BindingFlags.Instance, null, parameterValues, null);
                        }
                        break;
                    case LogLevel.Info:
                        {
                            object[] parameterValues = { callerStackBoundaryDeclaringType, LevelInfo, strMessage, null };
                            MiLog.Invoke(logger, BindingFlags.Public | BindingFlags.Instance, null, parameterValues, null);
                        }
                        break;
                    case LogLevel.Error:
                        {
                            object[] parameterValues = { callerStackBoundaryDeclaringType, LevelError, strMessage, null };
                            MiLog.Invoke(logger, BindingFlags.Public | BindingFlags.Instance, null, parameterValues, null);
                        }
                        break;
                    case LogLevel.Warn:
                        {
                            object[] parameterValues = { callerStackBoundaryDeclaringType, LevelWarn, strMessage, null };
                            MiLog.Invoke(logger, BindingFlags.Public | BindingFlags.Instance, null, parameterValues, null);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    GetEventLog()?.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                }
                catch
                {
                    //whatever...
                }
            }
        }

        /// <summary>
        /// Writes Info, Error and Warn entries. Debug has no case and is dropped, and any error
        /// from the event log is swallowed.
        /// </summary>
        static void DoEventLogInternal(string strMessage, LogLevel level)
        {
            try
            {
                switch (level)
                {
                    case LogLevel.Info:
                        {
                            if (DoNotLogInfoInEventLog)
                            {
                                break;
                            }

                            // Info text longer than 31839 characters is cut to its first 31838, so
                            // a 40000-character message is written as 31838 characters. Error and
                            // Warn text is written uncut.
                            if (strMessage.Length > 31839)
                            {
                                strMessage = strMessage.Substring(0, 31838);
                            }

                            GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Information);
                            break;
                        }
                    case LogLevel.Error:
                        {
                            GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Error);
                        }
                        break;
                    case LogLevel.Warn:
                        {
                            GetEventLog()?.WriteEntry(strMessage, EventLogEntryType.Warning);
                        }
                        break;
                }
            }
            catch
            {
                //don't fail...
            }
        }
        #endregion
        /// <summary>
        /// Identifies the service by the entry assembly's full name and the current Windows
        /// account. The call goes through DoLog from inside this class, so it is logged under this
        /// library's own logger.
        /// </summary>
        static void LogServiceState(string strState)
        {
            try
            {
                string name = Assembly.GetEntryAssembly()?.GetName().FullName;
                string windowsIdentity = WindowsIdentity.GetCurrent().Name;
                DoLog(LogLevel.Info, "Service " + strState + ": " + name + " under windows account: " + windowsIdentity);
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Keeps the error code of an existing FaultException&lt;T&gt; and logs it at Info. An
        /// exception that implements IOIBFault supplies its own code, and any other exception gets
        /// 0.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, Exception e)
            where T : IOIBFault, new()
        {
            if (e is FaultException<T> faultException)
            {
                return CreateFault<T>(strMessage, e, faultException.Detail.ErrorCode, LogLevel.Info);
            }

            if (e is IOIBFault ioibFault)
            {
                return CreateFault<T>(strMessage, e, ioibFault.ErrorCode);
            }
            return CreateFault<T>(strMessage, e, 0);
        }

        /// <summary>
        /// Logs at Warn and returns an untyped fault whose reason contains the full exception text.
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

        public static FaultException<T> CreateFault<T>(string strMessage, Exception e, int nErrorCode, LogLevel level)
            where T : IOIBFault, new()
        {
            // Unwraps reflection wrappers, so two nested TargetInvocationExceptions around a
            // SqlException end at the SqlException. A wrapper with no inner exception is kept as
            // it is.
            while (e is TargetInvocationException)
            {
                if (e.InnerException == null) break;
                e = e.InnerException;
            }
            DoLog("ErrorCode:" + nErrorCode + " " + strMessage + ": got exception: ", level, e);
            // The fault detail carries the full exception text, while the reason sent with the
            // fault holds only strMessage and e.Message.
            T fault = new T
            {
                ErrorCode = nErrorCode,
                ExtendedMessage = e.ToString()
            };

            Exception ex = e.InnerException;

            // Recognises SQL connection failures from the stack trace text of e or of its inner
            // exception, not from the exception type.
            if ((e.StackTrace != null && e.StackTrace.Contains("SqlConnection.OnError")) ||
                (ex != null && ex.StackTrace != null && ex.StackTrace.Contains("SqlInternalConnection.OnError")) ||
                (ex != null && ex.StackTrace != null && ex.StackTrace.Contains("DbConnectionPool.GetConnection")))
            {
                if (e is SqlException sqlException) // The state is 0 if and only if there is no connection to the server
                {
                    if (sqlException.State == 0)
                    {
                        return new FaultException<T>(fault, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server " + sqlException.Server);
                    }
                    return new FaultException<T>(fault, strMessage + " : " + e.Message);
                }
                // When the stack trace points at a connection failure but e is not a SqlException,
                // a generic connection message without a server name is used.
                return new FaultException<T>(fault, "Opening the SQL Server Connection has failed. Please check the state of the SQL Server!");
            }
            return new FaultException<T>(fault, strMessage + " : " + e.Message);
        }

        /// <summary>
        /// Wraps a fault that is already built, without logging.
        /// </summary>
        public static FaultException<T> CreateFault<T>(T newFault, string reason)
            where T : IOIBFault, new()
        {
            return new FaultException<T>(newFault, reason);
        }

        /// <summary>
        /// Covers the case with no exception: the message is logged at Warn and serves as both the
        /// detail text and the reason.
        /// </summary>
        public static FaultException<T> CreateFault<T>(string strMessage, int nErrorCode)
            where T : IOIBFault, new()
        {
            DoLog(strMessage, LogLevel.Warn);
            T fault = new T
            {
                ErrorCode = nErrorCode,
                ExtendedMessage = strMessage
            };
            return new FaultException<T>(fault, strMessage);
        }

        //retain the old inner fault error code..
        public static FaultException<T> CreateFault<T>(string strMessage, T innerFault)
            where T : IOIBFault, new()
        {
            // The new detail text gets strMessage in front, while the reason keeps only the inner
            // fault's own text.
            string faultMessage = strMessage + ": got exception: " + innerFault.ExtendedMessage;
            DoLog(innerFault.ExtendedMessage, LogLevel.Warn);
            T fault = new T
            {
                ErrorCode = innerFault.ErrorCode,
                ExtendedMessage = faultMessage
            };
            return new FaultException<T>(fault, innerFault.ExtendedMessage);
        }

        /// <summary>
        /// Every path throws. A FaultException&lt;T&gt; is rethrown unchanged; otherwise the code
        /// comes from an exception that implements IOIBFault, or is 0. A null e gives a fault built
        /// from strMessage alone.
        /// </summary>
        public static void CreateAndThrowFault<T>(string strMessage, Exception e)
            where T : IOIBFault, new()
        {
            if (e is FaultException<T>)
            {
                throw e;
            }
            if (e is IOIBFault ioibFault)
            {
                CreateAndThrowFault<T>(strMessage, e, ioibFault.ErrorCode);
            }
            // Reached only when e does not implement IOIBFault, because the overload called above
            // always throws.
            CreateAndThrowFault<T>(strMessage, e, 0);
        }

        public static void CreateAndThrowFault<T>(Exception e, string strMessage, params object[] objects)
            where T : IOIBFault, new()
        {
            if (e is FaultException<T>)
            {
                throw e;
            }

            // Formats the message before the fault is built; a formatting error leaves the raw
            // text.
            strMessage = TryFormat(strMessage, objects);
            CreateAndThrowFault<T>(strMessage, e, e is IOIBFault faultException ? faultException.ErrorCode : 0);
        }

        /// <summary>
        /// A typed fault passed here keeps its own error code instead of nErrorCode and is logged
        /// at Info. A null exception gives a fault built from the message and nErrorCode.
        /// </summary>
        public static void CreateAndThrowFault<T>(string strMessage, Exception e, int nErrorCode)
            where T : IOIBFault, new()
        {
            if (e != null)
            {
                if (e is FaultException<T> faultException)
                {
                    throw CreateFault<T>(strMessage, e, faultException.Detail.ErrorCode, LogLevel.Info);
                }

                throw CreateFault<T>(strMessage, e, nErrorCode);
            }
            throw CreateFault<T>(strMessage, nErrorCode);
        }

        public static void CreateAndThrowFault<T>(string strMessage, T innerFault)
            where T : IOIBFault, new()
        {
            throw CreateFault(strMessage, innerFault);
        }

        /// <summary>
        /// Sends a notification to each address in the configured list. Failures are logged at Warn
        /// and never thrown to the caller.
        /// </summary>
        public static void SendMail(string subject, string body)
        {
            try
            {
                //get notification email address from the administration section
                AdministrationConfigurationSection oibSection = AdministrationConfigurationSection.GetSection();

                if (oibSection == null)
                {
                    DoLog("SendMail: There is no administration section in the oib section", LogLevel.Warn);
                    return;
                }
                string strNotifyAddress = oibSection.EmailNotificationAddress;
                string strFromAddress = oibSection.OIBEmailAddress;
                string strSmtpServer = oibSection.SMTPServer;
                // Only an empty string selects the configured subject; a null subject is passed on
                // as null.
                string strSubject = subject != string.Empty ? subject : oibSection.EmailSubject;

                // Mail goes out only when both the notification address and the SMTP server are
                // non-empty.
                if (strNotifyAddress != string.Empty && strSmtpServer != string.Empty)
                {
                    SendMailToList(strNotifyAddress, strSmtpServer, strFromAddress, strSubject, body);
                }
            }
            catch (Exception e)
            {
                DoLog("SendMail: ", LogLevel.Warn, e);
            }
        }
        static void SendMailToList(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            // Addresses are separated by ';'. The first failing address, e.g. an empty entry left
            // by a trailing ';', throws into SendMail's catch, and the remaining addresses are
            // skipped.
            foreach (string strMail in strNotifyAddress.Split(';'))
            {
                SendMailToOneEmail(strMail, smtpServer, strFromAddress, strSubject, body);
            }
        }
        static void SendMailToOneEmail(string strNotifyAddress, string smtpServer, string strFromAddress, string strSubject, string body)
        {
            MailMessage messageOIB = new MailMessage(strFromAddress, strNotifyAddress)
            {
                Subject = strSubject,
                Body = body
            };
            SmtpClient smtpclient = new SmtpClient(smtpServer);

            smtpclient.Send(messageOIB);
            // Success is logged at Warn, so it also reaches the event log.
            DoLog("Send email successfully to " + strNotifyAddress + " with body: " + body, LogLevel.Warn);
        }

        /// <summary>
        /// Implements the interface. Because DoLog is called from inside this class,
        /// GetCallingAssembly sees this library, and the message goes to its logger rather than the
        /// caller's.
        /// </summary>
        public void DoLogOib(string strMessage, params object[] args)
        {
            DoLog(strMessage, args);
        }

        public void DoLogOib(OibLogLevel level, string strMessage, params object[] args)
        {
            // The cast maps by number, so each OibLogLevel value must have the number of the
            // intended LogLevel: Debug 0, Info 1, Error 2, Warn 3.
            DoLog((LogLevel)level, strMessage, args);
        }
    }
}
