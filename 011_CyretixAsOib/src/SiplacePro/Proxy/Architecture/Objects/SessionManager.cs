/*
 * Keeps a process-wide registry of sessions keyed by adapter endpoint, together with caches of WCF
 * channel factories and client channels for those endpoints, and a background thread that dumps
 * every session's proxy cache when a machine-wide named event is signaled. GetOrCreateSession
 * returns a cached, non-disposed session or constructs a new Session, then makes it the current
 * one and makes sure the dump thread runs. GetChannel always goes through GetFactory first, so
 * each channel is cached under its endpoint and the exact factory instance that created it.
 * Session state is guarded by _lockObjectSessionManager and channel state by LockObjectChannels;
 * the removal methods release the session lock before taking the channel lock, except
 * RemoveAndAddSession, which holds both. Most static properties only forward settings to endpoint
 * and retry helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.ServiceModel.Channels;
using System.Diagnostics;
using System.ServiceModel.Dispatcher;
using System.Security.AccessControl;
using System.IO;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Instances hold no fields of their own; all state is static, so serializing an instance
    /// carries no sessions, channels or settings.
    /// </summary>
    [Serializable]
    public class SessionManager
    {
        #region Member

        /// <summary>
        /// Starts from ProxyEndpointHelper.CallbackEndpointBase when the type is initialized, then
        /// is overwritten with the returned session's callback base on each GetOrCreateSession
        /// call.
        /// </summary>
        private static string s_currentCallbackEndpointBase = ProxyEndpointHelper.CallbackEndpointBase;

        /// <summary>
        /// GetOrCreateSession and GetSessionsByEndpoint look keys up after Globals.MakeComparable,
        /// while AddSession stores the address exactly as passed in, so callers of AddSession must
        /// pass the same form for lookups to find the entry.
        /// </summary>
        private static readonly Dictionary<EndpointAddress, SessionCacheInfo> Sessions = new Dictionary<EndpointAddress, SessionCacheInfo>(); // stores all sessions based on their endpointadress

        /// <summary>
        /// Guards DictChannels and DictChannelFactories; it is separate from the session lock so
        /// channel lookups do not wait on session bookkeeping.
        /// </summary>
        private static readonly object LockObjectChannels = new object();

        /// <summary>
        /// The endpoint CurrentSession resolves to; GetOrCreateSession points it at the session it
        /// returns, and the getters read it without taking the lock.
        /// </summary>
        private static EndpointAddress s_currentEndpoint;

        private static readonly object _lockObjectSessionManager = new object();

        /// <summary>
        /// The key pairs the endpoint with the factory instance, so once GetFactory hands out a
        /// replacement factory, a channel cached under the old factory is no longer found and a new
        /// channel is created and cached under the new key.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<EndpointAddress, IChannelFactory>, IClientChannel> DictChannels = new Dictionary<KeyValuePair<EndpointAddress, IChannelFactory>, IClientChannel>();
        /// <summary>
        /// One factory per endpoint and endpoint name strName; GetFactory and AddFactory keep at
        /// most one live factory per pair.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<EndpointAddress, string>, IChannelFactory> DictChannelFactories = new Dictionary<KeyValuePair<EndpointAddress, string>, IChannelFactory>();

        /// <summary>
        /// A single dump thread serves all sessions; GetOrCreateSession starts it, and
        /// ReleaseAllSessions or the last full RemoveSession aborts it.
        /// </summary>
        private static Thread s_dumpBackroundThread;
        private static string s_spiProxyCacheDumpOutputFile;

        #endregion Member


        #region Properties

        /// <summary>
        /// The number of retry attempts when ServiceModel communication fails.
        /// </summary>
        public static uint MaxNumberOfRetryAttempts
        {
            // The uint/int conversions are unchecked in an unchecked context, so a value above
            // int.MaxValue is stored as a negative int and a negative stored value reads back as a
            // large uint.
            get { return (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts; }
            set { ReliableChannelHelper.MaxNumberOfRetryAttempts = (int)value; }
        }

        /// <summary>
        /// The waiting time between retry attempts in milliseconds.
        /// </summary>
        public uint RetryFrequency
        {
            // Although this is an instance property, it forwards to static helper state, so
            // setting it through any instance changes the retry frequency for every session.
            get { return (uint)ReliableChannelHelper.RetryFrequency; }
            set { ReliableChannelHelper.RetryFrequency = (int)value; }
        }

        /// <summary>
        /// Selects the latest connected session
        /// </summary>
        /// 
        [Obsolete("Only use this property in case you are connecting to one adapter. Otherwise please use GetOrCreateSession(EndpointAddress adapterEndpoint) instead")]
        public static Session CurrentSession
        {
            get
            {
                lock (_lockObjectSessionManager)
                {
                    // While a session is being deserialized, objects asking for CurrentSession get
                    // that session, not one from the registry.
                    if (Session.InitializingSessionForDeserialization != null)
                    {
                        return Session.InitializingSessionForDeserialization;
                    }

                    // The count is taken before GetOrCreateSession so the error is logged only
                    // when a new session appears although others already existed; for example,
                    // with two cached sessions and s_currentEndpoint still null,
                    // GetOrCreateSession(null) skips the lookup and creates a third session, which
                    // logs the error.
                    int sessionCount = Sessions.Count;
                    bool newlyCreated;
                    // GetOrCreateSession takes the same lock again; Monitor locks are re-entrant,
                    // so this does not block on the current thread.
                    Session session = GetOrCreateSession(s_currentEndpoint, out newlyCreated);

                    if ((sessionCount > 0) && newlyCreated)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Created new session when client accessed CurrentSession property although {0} Sessions are already there", sessionCount);
                    }
                    return session;
                }
            }
        }

        /// <summary>
        /// Enables Port sharing in the net tcp listener on the host. Be careful when setting this as once enable it can't get disabled. 
        /// The application has to be restarted to take effect. Does not work under cross domain.
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get { return EndpointHelper.TcpPortSharingEnabled; }
            set { EndpointHelper.TcpPortSharingEnabled = value; }
        }

        /// <summary>
        /// Changes the port band width of the port sharing service. Be careful when setting this as once changed this service needs to be renamed. 
        /// The application has to be restarted to take effect. Does not work under cross domain.
        /// </summary>
        public static int TcpPortBandWidth
        {
            get { return EndpointHelper.TcpPortBandWidth; }
            set { EndpointHelper.TcpPortBandWidth = value; }
        }

        /// <summary>
        /// Gets and sets the ReceiveTimeout. See Microsoft Wcf documentation for more details.
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <summary>
        /// Gets and sets the OpenTimeout. See Microsoft Wcf documentation for more details.
        /// </summary>
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }


        /// <summary>
        /// Gets and sets the CloseTimeout. See Microsoft Wcf documentation for more details.
        /// </summary>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <summary>
        /// Gets and sets the SendTimeout. See Microsoft Wcf documentation for more details.
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// Gets and sets the endpoint of the current session.
        /// </summary>
        public static EndpointAddress CurrentSessionEndpoint
        {
            // Read without the lock; only assignments go through it.
            get { return s_currentEndpoint; }
            set
            {
                lock (_lockObjectSessionManager)
                {
                    s_currentEndpoint = value;
                }
            }
        }

        public static string CurrentSessionEndpointString
        {
            // Returns an empty string while no endpoint has been set.
            get { return s_currentEndpoint != null ? s_currentEndpoint.ToString() : string.Empty; }
            set
            {
                lock (_lockObjectSessionManager)
                {                    
                    // The string is wrapped as given, without Globals.MakeComparable; a null or
                    // malformed URI string throws from the EndpointAddress constructor.
                    s_currentEndpoint = new EndpointAddress(value);
                }
            }
        }

        /// <summary>
        /// Gets and sets the CallbackEndpointBase. It's used for screening on the servers side.
        /// </summary>
        public static string CurrentCallbackEndpointBase
        {
            get { return s_currentCallbackEndpointBase; }            
            set
            {
                lock (_lockObjectSessionManager)
                {
                    s_currentCallbackEndpointBase = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the additional client info which is passed to the adapter service. It is used for logging purpose on the adapter service side.
        /// </summary>
        public static string AdditionalClientInfo
        {
            // Forwards to static inspector state, so the value applies to every session in the
            // process.
            get { return ClientIdMessageInspector.AdditionalClientInfo; }
            set { ClientIdMessageInspector.AdditionalClientInfo = value; }
        }

        /// <summary>
        /// Gets or sets the frequency to check whether the connection is alive and output a log message. 0 means disabled.
        /// </summary>
        public static uint CheckAliveFrequency
        {
            // The same unchecked uint/int conversion applies here; 0 is stored as 0, which
            // disables the check.
            get { return (uint)EndpointHelper.CheckAliveFrequency; }
            set { EndpointHelper.CheckAliveFrequency = (int)value; }
        }

        /// <summary>
        /// Gets or sets whether resource objects will be fetched on demand when certain resource attributes are accessed, or whether they
        /// will be fetched at login when the objects are created.
        /// </summary>
        public static bool LoadResourceObjectsOnDemand { set; get; }

        /// <summary>
        /// Built lazily on first access and then reused; it always points at a text file under the
        /// common application data folder, read by GetDumpDirectory.
        /// </summary>
        private static string SpiProxyCacheDumpOutputFile => s_spiProxyCacheDumpOutputFile ?? (s_spiProxyCacheDumpOutputFile = Path.Combine(Cyretix.As.Oib.Common.Utilities.ExtensionMethods.CommonApplicationData, @"Siplace\OIB\SpiProxy\SpiProxyCacheDumpOutputFolder.txt"));
        #endregion Properties

        #region Methods

        /// <summary>
        /// Every session is given the identical path folderPath\OIBSPIProxyCache.xml, and all dumps
        /// run while the session lock is held, so GetOrCreateSession and the other registry methods
        /// wait until the last session has been dumped.
        /// </summary>
        public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath, bool dumpStaticObjectsAsWell)
        {
            List<Session.DumpProxyCacheResult> result = new List<Session.DumpProxyCacheResult>();
            lock (_lockObjectSessionManager)
            {
                result.AddRange(Sessions.Values.Select(info => info.Session.DumpProxyCacheInternal(Path.Combine(folderPath, "OIBSPIProxyCache.xml"), true, dumpStaticObjectsAsWell)));
            }
            return result;
        }

        /// <summary>
        /// Overload that leaves static objects out of the dump.
        /// </summary>
        public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath)
        {
            return DumpProxyCachesOfAllSessions(folderPath, false);
        }

        /// <summary>
        /// Overload for callers that do not care whether the session was just created.
        /// </summary>
        public static Session GetOrCreateSession(EndpointAddress adapterEndpoint)
        {
            bool newlyCreated;
            return GetOrCreateSession(adapterEndpoint, out newlyCreated);
        }

        /// <summary>
        /// newlyCreated is true only when no live cached session existed for the normalized
        /// endpoint and a new Session was constructed by this call.
        /// </summary>
        public static Session GetOrCreateSession(EndpointAddress adapterEndpoint, out bool newlyCreated)
        {
            Session result = null;
            newlyCreated = false;

            // Normalizes the endpoint so it compares equal to the keys used for the registry; a
            // null endpoint stays null.
            adapterEndpoint = adapterEndpoint != null ? Globals.MakeComparable(adapterEndpoint) : null;

            lock (_lockObjectSessionManager)
            {
                SessionCacheInfo info;

                // A null endpoint skips the lookup entirely, so every call with null constructs a
                // new session.
                if ((adapterEndpoint != null) && Sessions.TryGetValue(adapterEndpoint, out info))
                {
                    // the session exists in the cache, but we should double-check whether
                    // the proxy connection is actually alive, and if it's not, we should remove
                    // the old session and created a new session.
                    Session session = info.Session;
                    // A disposed session is evicted here so that the code below constructs a fresh
                    // one for the same endpoint.
                    if (!session.Disposed)
                    {
                        result = session;
                    }
                    else
                    {
                        Sessions.Remove(adapterEndpoint);
                    }
                }

                // otherwise, if we haven't created a new session yet, create one
                if (result == null)
                {
                    newlyCreated = true;
                    // This method does not insert the new session into Sessions; entries are added
                    // through AddSession.
                    result = new Session(adapterEndpoint);
                }

                // set this as the current session
                s_currentEndpoint = result.EndpointAddress;
                // The callback base follows the returned session, in the same step as the current
                // endpoint.
                s_currentCallbackEndpointBase = result.CallbackEndpointBase;
                // Called on every lookup, so a dump thread that stopped (aborted, or ended by an
                // exception) is started again by the next call.
                SetupDumpBackroundThread();
            }

            return result;
        }

        private static void SetupDumpBackroundThread()
        {
            // A new thread is started only when none exists or the previous one has finished;
            // IsBackground keeps it from holding the process open at exit.
            if (s_dumpBackroundThread == null || !s_dumpBackroundThread.IsAlive)
            {
                s_dumpBackroundThread = new Thread(EndlessLoopWaitForSpiProxyCacheDumpEvent) { IsBackground = true, Name = "WaitForSpiProxyCacheDumpEvent"};
                s_dumpBackroundThread.Start();
            }
        }

        private static void ShutDownDumpBackroundThread()
        {
            if (s_dumpBackroundThread != null)
            {
                // The abort raises ThreadAbortException inside the loop, whose handler calls
                // Thread.ResetAbort and leaves the loop, so the thread ends normally.
                s_dumpBackroundThread.Abort();
                s_dumpBackroundThread = null;
            }
        }

        /// <summary>
        /// Returns a handle to the shared manual-reset dump event, or null when it can neither be
        /// opened nor created, or its permissions cannot be repaired; a null return makes the dump
        /// loop retry later.
        /// </summary>
        private static EventWaitHandle GetTriggerEvent()
        {
            // The Global\ prefix places the event in the machine-wide kernel namespace so
            // processes in other logon sessions see the same event.
            const string nameOfEvent = "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F";

            EventWaitHandle triggerEvent = null;
            
            bool notFound = false;
            bool unauthorizedAccess = false;

            try
            {
                // Opening with the default rights is enough for WaitOne and Reset.
                triggerEvent = EventWaitHandle.OpenExisting(nameOfEvent);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                Logger.DoLog("Named event '{0}' does not exist.", nameOfEvent);
                notFound = true;
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.DoLog("Unauthorized access for named event '{1}': {0}", ex.Message, nameOfEvent);
                unauthorizedAccess = true;
            }

            // Not found: create the event with a rule granting the Everyone group full control.
            if (notFound)
            {
                // Everyone needs to have all permissions so that every process (GUI/Service/etc.) can dump the cache.
                string groupName = SidTranslator.EveryoneGroupName;
                EventWaitHandleSecurity security = new EventWaitHandleSecurity();
                EventWaitHandleAccessRule rule = new EventWaitHandleAccessRule(groupName, EventWaitHandleRights.FullControl, AccessControlType.Allow);
                security.AddAccessRule(rule);

                bool result;
                // Starts non-signaled and manual-reset; createdNew comes back false when the event
                // already existed by the time this ran, for instance because another process
                // created it after the failed open, and that case is logged and null is returned.
                triggerEvent = new EventWaitHandle(false, EventResetMode.ManualReset, nameOfEvent, out result, security);
                if (result)
                {
                    Logger.DoLog("Created the named event '{0}'.", nameOfEvent);
                }
                else
                {
                    Logger.DoLog("Unable to create the named event '{0}'.", nameOfEvent);
                    return null;
                }
            }
            else if (unauthorizedAccess)
            {
                // Exists but cannot be opened with default rights: reopen only with rights to read
                // and change its ACL, then rewrite the ACL.
                try
                {
                    // It still exists, but we don't have enough rights. You need rights to set the permissions. Now hope we've got them.
                    triggerEvent = EventWaitHandle.OpenExisting(nameOfEvent, EventWaitHandleRights.ReadPermissions | EventWaitHandleRights.ChangePermissions);
                    EventWaitHandleSecurity security = triggerEvent.GetAccessControl();

                    // Remove deny rule for current user.
                    string currentUserSid = Environment.UserDomainName + "\\" + Environment.UserName;
                    // RemoveAccessRule removes the matching rights from deny entries for this
                    // user, as built from the domain and user name.
                    EventWaitHandleAccessRule rule = new EventWaitHandleAccessRule(currentUserSid, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Deny);      // We are trying to remove this rule
                    security.RemoveAccessRule(rule);

                    // Add allow rule for everybody.
                    rule = new EventWaitHandleAccessRule(SidTranslator.EveryoneGroupName, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Allow);
                    security.AddAccessRule(rule);

                    // Save new rules.
                    triggerEvent.SetAccessControl(security);
                    Logger.DoLog("Updated event security.");

                    // Re-open
                    triggerEvent = EventWaitHandle.OpenExisting(nameOfEvent);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Any failure to read or change the ACL ends here with null, so the dump loop
                    // sleeps ten minutes before trying again.
                    Logger.DoLog(Logger.LogLevel.Warn, "Unable to change permissions: {0}", ex);
                    return null;
                }
            }
            return triggerEvent;
        }

        /// <summary>
        /// The settings file holds the dump folder on its first line and, on its second, any
        /// non-empty text to include static objects; for example "D:\Dumps" then "x" yields
        /// "D:\Dumps\" and true, while a missing folder keeps the TEMP default but still reads the
        /// second line.
        /// </summary>
        private static string GetDumpDirectory(out bool dumpStaticObjectsAsWell)
        {
            dumpStaticObjectsAsWell = false;
            TextReader reader = null;
            // Machine-level TEMP, not the process TEMP; it is null when that variable is not set,
            // and stays the result if the file is missing or unreadable.
            string result = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
            try
            {
                if (File.Exists(SpiProxyCacheDumpOutputFile))            
                {
                    reader = new StreamReader(SpiProxyCacheDumpOutputFile);
                    string line = reader.ReadLine();                        
                    if (!string.IsNullOrEmpty(line) && Directory.Exists(line))
                    {
                        result = line;
                        // Ensures a trailing separator; Path.Combine in
                        // DumpProxyCachesOfAllSessions works with or without it.
                        if (!result.EndsWith("\\"))
                        {
                            result += "\\";
                        }
                    }

                    // Any non-empty text enables it, so a second line reading "false" still turns
                    // static object dumping on.
                    string dumpStaticObjectsAsWellLine = reader.ReadLine();
                    if (!string.IsNullOrEmpty(dumpStaticObjectsAsWellLine))
                    {
                        dumpStaticObjectsAsWell = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are only logged; whatever result holds at that point is returned and the
                // flag stays false, because it is set only after both lines were read.
                Logger.DoLog(Logger.LogLevel.Warn, "GetDumpDirectory() got exception: {0}", ex);
            }
            finally
            {
                // Closes the file whether or not reading failed.
                reader?.Close();
            }
            return result;
        }

        /// <summary>
        /// The unused object parameter lets the method serve as a ParameterizedThreadStart;
        /// Thread.Start() passes null.
        /// </summary>
        private static void EndlessLoopWaitForSpiProxyCacheDumpEvent(object state)
        {            
            try
            {
                // This call is outside the inner try, so an exception here is absorbed by the
                // outer catch and ends the thread until SetupDumpBackroundThread starts a new one.
                EventWaitHandle triggerEvent = GetTriggerEvent();
                bool stillWorking = true;
                while (stillWorking)
                {
                    try
                    {
                        if (triggerEvent == null)
                        {
                            // Without an event handle, retry every ten minutes instead of
                            // spinning.
                            Thread.Sleep(TimeSpan.FromMinutes(10));
                            triggerEvent = GetTriggerEvent();
                        }
                        if (triggerEvent != null)
                        {
                            triggerEvent.WaitOne();    // Wait for the Event to be set.
                            // Manual-reset events stay signaled, so without this Reset, WaitOne
                            // would return immediately on the next pass and dumps would repeat in
                            // a tight loop; a thread in any process that reaches WaitOne only
                            // after another one has reset the event misses that signal.
                            triggerEvent.Reset();
                            Logger.DoLog(Logger.LogLevel.Warn, "Processing request to create an OIB SPI Proxy Cache Dump.");
                            bool dumpStaticObjectsAsWell;
                            // If the machine TEMP variable is unset and no valid folder is
                            // configured, folderPath is null, Path.Combine throws, and the catch
                            // below logs it before waiting for the next signal.
                            string folderPath = GetDumpDirectory(out dumpStaticObjectsAsWell);
                            // The per-session results are discarded; only the dump files matter
                            // here.
                            DumpProxyCachesOfAllSessions(folderPath, dumpStaticObjectsAsWell);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        Logger.DoLog("EndlessLoopWaitForSpiProxyCacheDumpEvent() got ThreadAbortException, now stopping thread.");
                        stillWorking = false;
                        // ResetAbort cancels the pending rethrow of the abort so the loop can end
                        // through stillWorking and the thread returns normally.
                        Thread.ResetAbort();
                    }
                    catch (Exception ex)
                    {
                        // Other errors are logged and the loop goes back to waiting, so one failed
                        // dump does not stop later ones.
                        Logger.DoLog(Logger.LogLevel.Warn, "EndlessLoopWaitForSpiProxyCacheDumpEvent() got exception: {0}", ex);
                    }
                }
            }
            catch
            {
                // don't impact other processes ...
            }
        }

        /// <summary>
        /// Compares the ThreadId stored in each cache entry with the caller's managed thread id and
        /// returns a new list, empty when nothing matches.
        /// </summary>
        public static List<Session> GetSessionsByCurrentThread()
        {
            lock(_lockObjectSessionManager)
            {
                int managedThreadId = Thread.CurrentThread.ManagedThreadId;
                return Sessions.Values.Where(sessionInfo => sessionInfo.ThreadId == managedThreadId).Where(sessionInfo => sessionInfo.Session != null).Select(sessionInfo => sessionInfo.Session).ToList();
            }
        }

        /// <summary>
        /// Linear scan with ordinal string equality; returns the first matching entry that has a
        /// session, without checking Disposed, and null when none match.
        /// </summary>
        public static Session GetSessionById(String sessionId)
        {
            lock (_lockObjectSessionManager)
            {
                foreach (var info in Sessions.Values)
                {
                    if (info.SessionId == sessionId)
                    {
                        if (info.Session != null)
                        {
                            return info.Session;
                        }
                    }
                }

                return null;
            }
        }


        /// <summary>
        /// The list holds at most one session, since the registry keys by endpoint; disposed
        /// sessions are left out.
        /// </summary>
        public static List<Session> GetSessionsByEndpoint(String sessionEndpoint)
        {
            List<Session> sessions = new List<Session>();
            // Only the empty string is filtered here; a null string reaches the EndpointAddress
            // constructor below.
            if (sessionEndpoint != string.Empty)
            {
                lock (_lockObjectSessionManager)
                {
                    SessionCacheInfo info;
                    // Normalized the same way as in GetOrCreateSession so both find the same key.
                    if (Sessions.TryGetValue(Globals.MakeComparable(new EndpointAddress(sessionEndpoint)), out info))
                    {
                        if (info.Session != null && !info.Session.Disposed)
                        {
                            sessions.Add(info.Session);
                        }
                    }
                }
            }

            return sessions;
        }

        public static void ReleaseAllSessions()
        {
            try
            {
                lock (_lockObjectSessionManager)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() called.");

                    // Iterates a copy, so removing entries from Sessions inside the loop, here or
                    // from code Dispose reaches, does not break the enumeration.
                    List<SessionCacheInfo> sessionsCacheInfo = new List<SessionCacheInfo>(Sessions.Values);

                    foreach (SessionCacheInfo sessionCacheInfo in sessionsCacheInfo)
                    {
                        if (sessionCacheInfo.Session != null)
                        {
                            sessionCacheInfo.Session.Dispose();

                            if (Sessions.ContainsKey(sessionCacheInfo.EndpointAddress))
                            {
                                Sessions.Remove(sessionCacheInfo.EndpointAddress);
                            }

                            // After the first call s_dumpBackroundThread is null, so later
                            // iterations do nothing here.
                            ShutDownDumpBackroundThread();
                        }
                    }
                    // Clears any entries that were skipped above because their Session was null.
                    Sessions.Clear();
                    // abort all channels
                    foreach (var idClientChannelPair in DictChannels)
                    {
                        // Channels are aborted, not closed, so pending calls on them end
                        // immediately.
                        IClientChannel channel = idClientChannelPair.Value;
                        channel?.Abort();
                    }

                    DictChannels.Clear();
                    // Cached factories are dropped from the cache without being aborted; only the
                    // channels above were aborted.
                    DictChannelFactories.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:ReleaseAllSessions(): Got exception!", Logger.LogLevel.Error, ex);
                // The exception is rethrown after logging, and the finally block still logs
                // completion.
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() finished.");
            }
        }

        #endregion Methods


        #region Internal        

        /// <summary>
        /// Lets only the first endpoint set this way stick; later calls are ignored until the
        /// endpoint is changed by GetOrCreateSession or the setters, and no lock is taken.
        /// </summary>
        internal static void SetCurrentSessionEndpointIfNotSet(EndpointAddress currentEndpoint)
        {
            if (s_currentEndpoint == null)
            {
                s_currentEndpoint = currentEndpoint;
            }
        }

        internal static void AddSession(EndpointAddress address, Session session)
        {
            try
            {
                lock (_lockObjectSessionManager)
                {
                    // Records the session's ClientIdMessageInspector.ClientId with the entry; the
                    // entry is built before the duplicate check.
                    SessionCacheInfo cacheInformation = new SessionCacheInfo(session, address, session.ClientIdMessageInspector.ClientId);
                    // An existing entry for the address wins and the new session is silently not
                    // registered, which is why RemoveAndAddSession removes first.
                    if (!Sessions.ContainsKey(address))
                    {
                        Sessions.Add(address, cacheInformation);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        internal static void RemoveSession(EndpointAddress address, String sessionId, Session session, ISession channel = null)
        {
            // A null address returns at once, so no channel cleanup happens either.
            if (address == null) return;

            try
            {
                lock (_lockObjectSessionManager)
                {
                    if (Sessions.ContainsKey(address))
                    {
                        // since we want to be able to re-connect to the service while keeping our local objects alive, we need to re-create the session channel. Here we check if the new session is the same as our last one and otherwise remove
                        if (ReferenceEquals(session, Sessions[address].Session) || Sessions[address].SessionId == sessionId)
                            //also the proxy can be shared (gui part and silent part) so it is not bye default a reference equal
                        {
                            // Only the entry for this session is removed, matched by reference or
                            // by equal session id; another session registered for the same address
                            // stays.
                            Sessions.Remove(address);
                        }
                    }

                    // The dump thread stops only on a full removal, when no ISession channel is to
                    // be kept and the registry is now empty.
                    if (Sessions.Count == 0 && channel == null)
                    {
                        ShutDownDumpBackroundThread();
                    }
                }

                // Runs after the session lock is released; passing channel keeps that one channel
                // if it and its factory are still usable, while null removes every channel and
                // factory for the endpoint.
                RemoveEndpointChannels(address, channel);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:RemoveSession(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the entry whatever session it holds, then drops all channels and factories for
        /// the endpoint, but leaves the dump thread running.
        /// </summary>
        internal static void RemoveSessionsForEndpoint(EndpointAddress address)
        {
            try
            {
                lock (_lockObjectSessionManager)
                {
                    if (Sessions.ContainsKey(address))
                    {
                        Sessions.Remove(address);
                    }
                }

                RemoveEndpointChannels(address);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:RemoveSessionsForEndpoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        internal static T GetChannel<T>(string strName, Session session)
        {
            // Checked here as well as in GetFactory so the caller fails before any channel lock is
            // taken.
            EndpointAddress epa = session.EndpointAddress;

            if (epa == null)
            {
                throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
            }
            
            bool bCreatedNewSinceOldWasInvalid;
            return GetChannel<T>(strName, session, out bCreatedNewSinceOldWasInvalid);            
        }

        /// <summary>
        /// bCreatedNewSinceOldWasInvalid is true only when a cached channel was unusable and
        /// replaced; a first-time channel leaves it false.
        /// </summary>
        internal static T GetChannel<T>(string strName, Session session, out bool bCreatedNewSinceOldWasInvalid)
        {
            bCreatedNewSinceOldWasInvalid = false;
            try
            {
                lock (LockObjectChannels)
                {
                   
                    // The factory is resolved first because the channel key includes the factory
                    // instance; a replaced factory yields a new key and therefore a new channel.
                    ChannelFactory<T> factory = GetFactory<T>(strName, session);

                    KeyValuePair<EndpointAddress, IChannelFactory> clientChannelKeyPair = new KeyValuePair<EndpointAddress, IChannelFactory>(session.EndpointAddress, factory);

                    IClientChannel channel;
                    if (DictChannels.ContainsKey(clientChannelKeyPair))
                    {
                        channel = DictChannels[clientChannelKeyPair];
                        CommunicationState oldState = channel.State;
                        // Channels in Created, Opening or Opened are reused; Closing, Closed or
                        // Faulted ones are aborted and recreated from the current factory.
                        if (!IsInUsableState(channel))
                        {
                            channel.Abort();
                            if (session.EndpointAddress != null)
                            {
                                channel = (IClientChannel)factory.CreateChannel(session.EndpointAddress);
                            }
                            else
                            {
                                channel = (IClientChannel)factory.CreateChannel();
                            }
                            // Remove then Add replaces the entry under the same key, just like
                            // indexer assignment.
                            DictChannels.Remove(clientChannelKeyPair);
                            DictChannels.Add(clientChannelKeyPair, channel);
                            bCreatedNewSinceOldWasInvalid = true;
                            // Logs the state the old channel was in before it was aborted.
                            Logger.DoLog("SessionManager.GetChannel(): Recreating channel '{0}' since it was {1}.", typeof(T).Name, oldState);
                        }
                    }
                    else
                    {
                        if (session.EndpointAddress != null)
                        {
                            channel = (IClientChannel)factory.CreateChannel(session.EndpointAddress);
                        }
                        else
                        {
                            channel = (IClientChannel)factory.CreateChannel();
                        }
                        // First channel for this endpoint and factory pair; this method does not
                        // open it.
                        DictChannels.Add(clientChannelKeyPair, channel);
                        Logger.DoLog("SessionManager.GetChannel(): Creating new channel '{0}'", typeof(T).Name);
                    }
                    // The cast holds because the channel came from a ChannelFactory<T> and its key
                    // includes that factory.
                    return (T)channel;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:GetChannel(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a cached factory while it is Created, Opening or Opened; otherwise the stale
        /// entry is dropped and a new factory is built by ProxyEndpointHelper and cached.
        /// </summary>
        internal static ChannelFactory<T> GetFactory<T>(string strName, Session session)
        {
            try
            {
                lock (LockObjectChannels)
                {
                    EndpointAddress epa = session.EndpointAddress;

                    if (epa == null)
                    {
                        throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
                    }

                    KeyValuePair<EndpointAddress, string> clientChannelKeyPair = new KeyValuePair<EndpointAddress, string>(epa, strName);

                    if (DictChannelFactories.ContainsKey(clientChannelKeyPair))
                    {
                        switch (DictChannelFactories[clientChannelKeyPair].State)
                        {
                            case CommunicationState.Created:
                            case CommunicationState.Opening:
                            case CommunicationState.Opened:
                                {
                                    // If the same strName was cached earlier for a different
                                    // contract type, this cast throws InvalidCastException.
                                    return (ChannelFactory<T>)DictChannelFactories[clientChannelKeyPair];
                                }
                            default:
                                {
                                    // The stale factory is only removed from the cache here, not
                                    // aborted.
                                    DictChannelFactories.Remove(clientChannelKeyPair);
                                    break;
                                }
                        }
                    }

                    ChannelFactory<T> factory = ProxyEndpointHelper.GetChannelFactory<T>(strName, session);

                    // Add cannot collide, because the key was either absent or removed just above.
                    DictChannelFactories.Add(clientChannelKeyPair, factory);
                    Logger.DoLog("SessionManager.GetFactory(): Creating new ChannelFactory for " + strName + " with Endpoint Address: " + epa);
                    return factory;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Null counts as unusable; Created and Opening count as usable, just like Opened.
        /// </summary>
        internal static bool IsInUsableState(ICommunicationObject communicationObject)
        {
            if (communicationObject == null) return false;
            switch (communicationObject.State)
            {
                case CommunicationState.Closing:
                case CommunicationState.Closed:
                case CommunicationState.Faulted:
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// A live factory already cached for the pair is kept and the passed factory is ignored
        /// without being closed; a dead one is replaced by the passed factory.
        /// </summary>
        internal static void AddFactory<T>(string strName, EndpointAddress epa, ChannelFactory<T> factory)
        {
            try
            {
                lock (LockObjectChannels)
                {
                    KeyValuePair<EndpointAddress, string> clientChannelKeyPair = new KeyValuePair<EndpointAddress, string>(epa, strName);

                    if (DictChannelFactories.ContainsKey(clientChannelKeyPair))
                    {
                        switch (DictChannelFactories[clientChannelKeyPair].State)
                        {
                            case CommunicationState.Created:
                            case CommunicationState.Opening:
                            case CommunicationState.Opened:
                                {
                                    return;
                                }
                            default:
                                {
                                    DictChannelFactories.Remove(clientChannelKeyPair);
                                    break;
                                }
                        }
                    }
                    DictChannelFactories.Add(clientChannelKeyPair, factory);
                    Logger.DoLog("SessionManager.AddFactory(): Adding ChannelFactory for " + strName + " with Endpoint Address: " + epa);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:AddFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Holding the session lock across both steps keeps other threads from seeing the address
        /// without a session in between; passing channel keeps that channel alive and stops
        /// RemoveSession from shutting down the dump thread.
        /// </summary>
        internal static void RemoveAndAddSession(EndpointAddress address, String sessionId, Session session, ISession channel)
        {
            Logger.DoLog("SessionManager.RemoveAndAddSession({0}) called", session.AdapterHostName);
            lock (_lockObjectSessionManager)
            {
                RemoveSession(address, sessionId, session, channel);
                // If a different session still holds the address, RemoveSession left it in place
                // and AddSession keeps it, so this session is not registered.
                AddSession(address, session);
            }
            Logger.DoLog("SessionManager.RemoveAndAddSession({0}) finished", session.AdapterHostName);
        }

        #endregion Internal

        #region Private

        /// <summary>
        /// Aborts and uncaches every channel for the address except the given ISession's channel
        /// when it and its factory are still usable; with a null channel, all factories for the
        /// address are aborted and uncached too.
        /// </summary>
        internal static void RemoveEndpointChannels(EndpointAddress address, ISession channel = null)
        {
            // Always dump the calling stack trace that indicates where this is called from to get more insights into such situations.
            string callingStackTrace = "Unknown";
            // The stack trace is captured only for the log at the end; a failure to capture it
            // leaves "Unknown".
            try
            {
                // Get call stack
                StackTrace stackTrace = new StackTrace(true);
                // Write call stack information
                callingStackTrace = stackTrace.ToString();
            }
            catch
            {

            }

            try
            {
                lock (LockObjectChannels)
                {
                    List<KeyValuePair<EndpointAddress, IChannelFactory>> channelRemovalList = new List<KeyValuePair<EndpointAddress, IChannelFactory>>();
                    
                    // An ISession that is not an IClientChannel becomes null, so no channel is
                    // spared.
                    IClientChannel clientChannel = channel as IClientChannel;

                    StringBuilder abortedChannelsLog = new StringBuilder("Aborted for ");
                    abortedChannelsLog.AppendFormatSafe("{0}, ISession is {1}", address?.Uri, channel == null ? "null" : "set");

                    foreach (KeyValuePair<KeyValuePair<EndpointAddress, IChannelFactory>, IClientChannel> pair in DictChannels)
                    {
                        //look through all channels with the same endpoint
                        if (pair.Key.Key == address)
                        {
                            //This channel is meant to be kept alive:
                            //we have to check if we really want to keep it alive.
                            //Otherwise remove it and open a new one
                            if (clientChannel != null && ReferenceEquals(clientChannel, pair.Value))
                            {
                                IChannelFactory factory = pair.Key.Value;
                                // The channel is kept only when both it and its factory are
                                // usable; otherwise it is aborted like the others so GetChannel
                                // creates a new one.
                                if (IsInUsableState(clientChannel) && IsInUsableState(factory))
                                {
                                    abortedChannelsLog.AppendFormatSafe("NOT: ISession");
                                    continue;
                                }
                            }
                            
                            // Keys are collected and removed after the loop, because changing a
                            // Dictionary while enumerating it throws.
                            channelRemovalList.Add(pair.Key);
                            // Channels are aborted, not closed, so the call does not wait on a
                            // remote endpoint that may be unreachable.
                            pair.Value?.Abort();
                            
                            abortedChannelsLog.AppendFormatSafe(" {0}", pair.Key.Value);
                        }
                    }

                    foreach (KeyValuePair<EndpointAddress, IChannelFactory> toRemove in channelRemovalList)
                    {
                        if (DictChannels.ContainsKey(toRemove))
                        {
                            DictChannels.Remove(toRemove);
                        }
                    }
                    // If we should remove everything related to this endpoint, also abort all factories related to that endpoint.
                    if (channel == null)
                    {
                        List<KeyValuePair<EndpointAddress, string>> factoryRemovalemovalList = new List<KeyValuePair<EndpointAddress, string>>();
                        abortedChannelsLog.AppendFormatSafe(" aborting all ChannelFactories as well.");
                        //  Now we do the same with the factories. It's o.k. to do it afterwards since the state machine will take care of the order.
                        foreach (KeyValuePair<KeyValuePair<EndpointAddress, string>, IChannelFactory> pair in DictChannelFactories)
                        {
                            // Only factories whose key uses this exact address are aborted; other
                            // endpoints keep theirs.
                            if (pair.Key.Key.Equals(address))
                            {
                                factoryRemovalemovalList.Add(pair.Key);
                                pair.Value?.Abort();
                            }
                        }
                        foreach (KeyValuePair<EndpointAddress, string> toRemove in factoryRemovalemovalList)
                        {
                            if (DictChannelFactories.ContainsKey(toRemove))
                            {
                                DictChannelFactories.Remove(toRemove);
                            }
                        }
                    }
                    // Logged at Warn on every call, with the list of aborted channels and the
                    // caller's stack trace.
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveEndpointChannels: {0}. Stack trace: {1}", abortedChannelsLog, callingStackTrace);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrows after logging, so callers see the original failure.
                throw;
            }
        }

        #endregion Private

    }
}
