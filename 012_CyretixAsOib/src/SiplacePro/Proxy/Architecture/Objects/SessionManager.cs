/*
 * Keeps one process-wide registry of client sessions, keyed by adapter endpoint, and caches the
 * WCF channel factories and channels those sessions use to reach the adapter. GetOrCreateSession
 * reuses a live cached session or builds a new one, marks its endpoint as current and makes sure
 * the dump thread is running. Session code then obtains channels through GetChannel, which goes
 * through GetFactory, and tears them down through RemoveSession and RemoveEndpointChannels. All
 * state is static and guarded by two locks: one for sessions and current endpoints, one for the
 * channel and factory caches. ReleaseAllSessions disposes and clears everything at host shutdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using System.IO;
using System.Security.AccessControl;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// The session manager handles client <see cref="Session"></see> objects and network channels for connecting to
    /// a specific OIB SPI Adapter Service
    /// </summary>
    [Serializable]
    public class SessionManager
    {
        /// <summary>
        /// Registry of live sessions, one entry per adapter endpoint; guarded by
        /// _lockObjectSessionManager and looked up with the endpoint value after
        /// Globals.MakeComparable.
        /// </summary>
        private static readonly Dictionary<EndpointAddress, SessionCacheInfo> Sessions = 
            new Dictionary<EndpointAddress, SessionCacheInfo>();
        /// <summary>
        /// Guards DictChannels and DictChannelFactories. Channel code takes only this lock; session
        /// code may take it while already holding _lockObjectSessionManager.
        /// </summary>
        private static readonly object LockObjectChannels = new object();
        /// <summary>
        /// Guards Sessions, the current endpoint and callback base, and the dump thread start-up.
        /// Monitor locks are re-entrant, so methods here can call each other while holding it.
        /// </summary>
        private static readonly object _lockObjectSessionManager = new object();
        /// <summary>
        /// Cached client channels keyed by endpoint plus the exact factory instance, so a recreated
        /// factory never reuses a channel built by the factory it replaced.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<EndpointAddress, IChannelFactory>, IClientChannel> DictChannels = new Dictionary<KeyValuePair<EndpointAddress, IChannelFactory>, IClientChannel>();
        /// <summary>
        /// Cached channel factories keyed by endpoint plus endpoint configuration name, so each
        /// pair gets one factory.
        /// </summary>
        private static readonly Dictionary<KeyValuePair<EndpointAddress, string>, IChannelFactory> DictChannelFactories = new Dictionary<KeyValuePair<EndpointAddress, string>, IChannelFactory>();

        /// <summary>
        /// Endpoint of the most recently obtained session; every GetOrCreateSession call overwrites
        /// it.
        /// </summary>
        private static EndpointAddress s_currentEndpoint;

        /// <summary>
        /// Gets or sets the value of the maximum number of retry attempts
        /// </summary>
        public static uint MaxNumberOfRetryAttempts 
        { 
            // The uint/int casts in these accessors reinterpret the value in an unchecked context,
            // so a setting above int.MaxValue such as 4294967295 is stored as -1.
            get { return (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts; }
            set { ReliableChannelHelper.MaxNumberOfRetryAttempts = (int)value; }
        }

        /// <summary>
        /// Gets or sets the value of the retry frequency (time span between 2 retries)
        /// </summary>
        public uint RetryFrequency 
        { 
            // Instance property, yet it reads and writes the same static helper setting as the
            // static properties around it, so every SessionManager instance shares one value.
            get { return (uint)ReliableChannelHelper.RetryFrequency; }
            set { ReliableChannelHelper.RetryFrequency = (int)value; }
        }

        /// <summary>
        /// OBSOLETE: In case of only one SPI Adapter, this Session should be used to access the adapter
        /// </summary>
        [Obsolete("Only use this property in case you are connecting to one adapter. Otherwise please use GetOrCreateSession(EndpointAddress adapterEndpoint) instead")]
        public static Session CurrentSession
        {
            // Works only with the single current endpoint, so callers that talk to several
            // adapters have to pass an explicit endpoint to GetOrCreateSession.
            get
            {
                lock (_lockObjectSessionManager)
                {
                    // While a Session is being deserialized, code that reads CurrentSession gets
                    // that partly built Session and not the registry entry.
                    if (Session.InitializingSessionForDeserialization != null)
                        return Session.InitializingSessionForDeserialization;

                    // The count is taken before the lookup, so the error below is logged only when
                    // sessions already existed and none matched the current endpoint.
                    int count = Sessions.Count;
                    bool newSessionCreated;
                    // s_currentEndpoint may be null here; the out overload then skips the lookup
                    // and always creates a fresh Session.
                    Session session = GetOrCreateSession(s_currentEndpoint, out newSessionCreated);
                    if (count > 0 && newSessionCreated)
                    {
                        Logger.DoLog(Logger.LogLevel.Error,
                            "Created new session when client accessed CurrentSession property although {0} Sessions are already there",
                            count);
                    }
                    return session;
                }
            }
        }

        /// <inheritdoc cref="Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortSharingEnabled"/>
        /// <remarks>Not Thread-Safe at the moment.</remarks>
        public static bool TcpPortSharingEnabled
        {
            get
            {
                return EndpointHelper.TcpPortSharingEnabled;
            }
            set
            {
                EndpointHelper.TcpPortSharingEnabled = value; // this method is not thread-safe
            }
        }

        /// <inheritdoc cref="Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortBandWidth"/>
        /// <remarks>Not Thread-Safe at the moment.</remarks>
        public static int TcpPortBandWidth
        {
            get
            {
                return EndpointHelper.TcpPortBandWidth;
            }
            set
            {
                EndpointHelper.TcpPortBandWidth = value; // this method is not thread-safe
            }
        }

        /// <summary>
        /// Gets or sets the time to wait until a socket has finished reading data. 
        /// Applies to NetTcpBinding (SPI Proxy) and NetNamedPipeBinding (Equipment).
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                return ProxyEndpointHelper.ReceiveTimeout;
            }
            set
            {
                ProxyEndpointHelper.ReceiveTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the time to wait until a socket has been opened for sending data. 
        /// Applies to NetTcpBinding (SPI Proxy) and NetNamedPipeBinding (Equipment).
        /// </summary>
        public static TimeSpan OpenTimeout
        {
            get
            {
                return ProxyEndpointHelper.OpenTimeout;
            }
            set
            {
                ProxyEndpointHelper.OpenTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the time to wait until a socket has been closed. 
        /// Applies to NetTcpBinding (SPI Proxy) and NetNamedPipeBinding (Equipment).
        /// </summary>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set
            {
                ProxyEndpointHelper.CloseTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the time to wait for all the data to be sent. 
        /// Applies to NetTcpBinding (SPI Proxy) and NetNamedPipeBinding (Equipment).
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get
            {
                return ProxyEndpointHelper.SendTimeout;
            }
            set
            {
                ProxyEndpointHelper.SendTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the Endpoint of the current Session (since the SPI Adapter can only handle one connected SPI Proxy Client at a time)
        /// </summary>
        public static EndpointAddress CurrentSessionEndpoint
        {
            get
            {
                 // Read without the lock, so this returns whatever the last locked write left
                 // there.
                 return s_currentEndpoint;
            }
            set
            {
                lock (_lockObjectSessionManager)
                {
                    s_currentEndpoint = value;
                }
            }
        }

        /// <summary>
        /// Starts with the helper's default at type initialization; GetOrCreateSession later
        /// overwrites it with the callback base of the session it returns.
        /// </summary>
        private static string s_currentCallbackEndpointBase = ProxyEndpointHelper.CallbackEndpointBase;

        /// <summary>
        /// Gets or sets the Endpoint of the current Session (since the SPI Adapter can only handle one connected SPI Proxy Client at a time)
        /// </summary>
        public static string CurrentSessionEndpointString
        {
            get
            {
                // Returns an empty string, not null, while no endpoint has been set.
                if (s_currentEndpoint != null)
                    return s_currentEndpoint.ToString();

                return String.Empty;
            }
            set
            {
                lock (_lockObjectSessionManager)
                {
                    // Each assignment builds a new EndpointAddress from the string, so the value
                    // has to be a valid absolute URI for the constructor.
                    s_currentEndpoint = new EndpointAddress(value);
                }
            }
        }

        public static String CurrentCallbackEndpointBase
        {
            get { return s_currentCallbackEndpointBase; }
            set { lock (_lockObjectSessionManager)
                {
                    s_currentCallbackEndpointBase = value;
                } 
            }
        }

        /// <summary>
        /// Gets or sets additional client information, which will be reported in the message headers.
        /// (Applies to any messgae coming from the Siplace Proxy)
        /// </summary>
        public static string AdditionalClientInfo
        {
            get { return ClientIdMessageInspector.AdditionalClientInfo; }
            set { ClientIdMessageInspector.AdditionalClientInfo = value; }
        }

        /// <summary>
        /// Gets or sets the amount of time the client uses between checks to see if connection to service is available for 
        /// Spi Proxy Object.
        /// </summary>
        public static uint CheckAliveFrequency
        {
            // Same unchecked uint/int reinterpretation as the retry settings: for example,
            // 3000000000 is stored as a negative int.
            get { return (uint) EndpointHelper.CheckAliveFrequency; }
            set {  EndpointHelper.CheckAliveFrequency = (int)value; }
        }

        /// <summary>
        /// Gets or sets if the client uses lazy loaded SPI resource objects 
        /// (e.g. <see cref="Part"/>, <see cref="NozzleType"/>, <see cref="FeederType"/> and so on)
        /// </summary>
        public static bool LoadResourceObjectsOnDemand { get; set; }

        /// <summary>
        /// Path of a small text file that the dump thread reads for the dump target folder (first
        /// line) and a static-objects flag (second line); the path is built once and then cached.
        /// </summary>
        private static string SpiProxyCacheDumpOutputFile
        {
            get { return s_spiProxyCacheDumpOutputFile ?? (s_spiProxyCacheDumpOutputFile = 
                Path.Combine(ExtensionMethods.CommonApplicationData, "Siplace\\OIB\\SpiProxy\\SpiProxyCacheDumpOutputFolder.txt")); }
        }

        private static string s_spiProxyCacheDumpOutputFile;

        /// <summary>
        /// Dumps every registered session under the session lock. AddRange enumerates the lazy
        /// Select while the lock is held, so no session can be added or removed during the dump.
        /// Each session receives the same combined file path.
        /// </summary>
        public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath, bool dumpStaticObjectsAsWell)
        {
            var result = new List<Session.DumpProxyCacheResult>();
            lock (_lockObjectSessionManager)
            {
                result.AddRange(Sessions.Values.Select(info =>
                    info.Session.DumpProxyCacheInternal(Path.Combine(folderPath, "OIBSPIProxyCache.xml"), true, dumpStaticObjectsAsWell)));
            }
            return result;
        }

        /// <summary>
        /// Default overload: static objects are not dumped.
        /// </summary>
        public static List<Session.DumpProxyCacheResult> DumpProxyCachesOfAllSessions(string folderPath)
        {
            return DumpProxyCachesOfAllSessions(folderPath, false);
        }

        /// <summary>
        /// Gets a <see cref="Session"></see> object for accessing a specific adapter service instance
        /// </summary>
        /// <param name="adapterEndpoint">Defines the endpoint of the service (e.g. to a specific SPI Adapter instance)</param>
        /// <returns></returns>
        public static Session GetOrCreateSession(EndpointAddress adapterEndpoint)
        {
            // Only the public overload rejects null; the out overload accepts null and creates a
            // Session without a lookup.
            if (adapterEndpoint == null)
            {
                throw new ArgumentNullException("adapterEndpoint", "You must provide a valid endpoint for the SPI Adapter");
            }
            bool newSessionCreated;
            return GetOrCreateSession(adapterEndpoint, out newSessionCreated);
        }

        public static Session GetOrCreateSession(EndpointAddress adapterEndpoint, out bool newlyCreated)
        {
            Session session = null;
            newlyCreated = false;
            // The endpoint is normalized before it is used as the key, in the same way
            // GetSessionsByEndpoint normalizes its input, so equivalent endpoint spellings find
            // the same entry.
            adapterEndpoint = adapterEndpoint != null ? Globals.MakeComparable(adapterEndpoint) : null;
            lock (_lockObjectSessionManager)
            {
                SessionCacheInfo sessionInfo;
                if (adapterEndpoint != null && Sessions.TryGetValue(adapterEndpoint, out sessionInfo))
                {
                    var sessionFromCache = sessionInfo.Session;
                    // A cached session that has been disposed is removed from the registry and
                    // replaced, so callers never receive a disposed session from here.
                    if (!sessionFromCache.Disposed)
                        session = sessionFromCache;
                    else
                        Sessions.Remove(adapterEndpoint);
                }
                    
                if (session == null)
                {
                    newlyCreated = true;
                    // This method does not add the new session to Sessions; registration goes
                    // through AddSession.
                    session = new Session(adapterEndpoint);
                }
                    
                // Returning a session also makes it the current one, which is what the obsolete
                // CurrentSession property and callback setup read.
                s_currentEndpoint = session.EndpointAddress;
                s_currentCallbackEndpointBase = session.CallbackEndpointBase;

                // Called on every lookup so that the dump thread is restarted if it was shut down
                // or has died.
                SetupDumpBackgroundThread();
            }
            return session;
        }

        private static Thread s_dumpBackgroundThread;

        /// <summary>
        /// A thread is created only when none exists or the previous one has ended, so repeated
        /// calls never run two dump loops at once. It is a background thread and does not keep the
        /// process alive.
        /// </summary>
        private static void SetupDumpBackgroundThread()
        {
            if (s_dumpBackgroundThread == null || !s_dumpBackgroundThread.IsAlive)
            {
                s_dumpBackgroundThread = new Thread(EndlessLoopWaitForSpiProxyCacheDumpEvent) { IsBackground = true, Name = "WaitForSpiProxyCacheDumpEvent" };
                s_dumpBackgroundThread.Start();
            }
        }

        /// <summary>
        /// Abort raises a ThreadAbortException in the loop thread, which the loop catches in order
        /// to end itself; the field is cleared so that the next session lookup starts a fresh
        /// thread.
        /// </summary>
        private static void ShutDownDumpBackgroundThread()
        {
            if (s_dumpBackgroundThread != null)
            {
                s_dumpBackgroundThread.Abort();
                s_dumpBackgroundThread = null;
            }
        }

        /// <summary>
        /// Gets the machine-wide named dump trigger event, or null if it can neither be opened nor
        /// be created with usable rights. When it is missing, the event is created; when access is
        /// denied, it is reopened after the ACL is changed. Any other exception propagates to the
        /// caller.
        /// </summary>
        private static EventWaitHandle GetTriggerEvent()
        {
            EventWaitHandle triggerEvent = null;
            bool notExistsException = false;
            bool unauthorizedException = false;
            try
            {
                triggerEvent = EventWaitHandle.OpenExisting("Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                Logger.DoLog("Named event '{0}' does not exist.", "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
                notExistsException = true;
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.DoLog("Unauthorized access for named event '{1}': {0}", ex.Message, "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
                unauthorizedException = true;
            }

            // Missing event: create it as manual-reset and unsignalled, with full control for
            // Everyone, so processes under other accounts can open and signal it.
            if (notExistsException)
            {
                var everyoneGroup = SidTranslator.EveryoneGroupName;
                EventWaitHandleSecurity securityRule = new EventWaitHandleSecurity();
                EventWaitHandleAccessRule everyoneSyncCreation = new EventWaitHandleAccessRule(everyoneGroup, EventWaitHandleRights.FullControl, AccessControlType.Allow);
                securityRule.AddAccessRule(everyoneSyncCreation);

                bool mutexWasCreated;
                triggerEvent = new EventWaitHandle(false, EventResetMode.ManualReset, "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F", out mutexWasCreated, securityRule);
                // The out flag is false when another process created the event between the failed
                // open and this call; in that case null is returned and the loop retries later.
                if (mutexWasCreated)
                {
                    Logger.DoLog("Created the named event '{0}'.", "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
                }
                else
                {
                    Logger.DoLog("Unable to create the named event '{0}'.", "Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
                    return null;
                }
            }
            else if (unauthorizedException)
            {
                // Access denied: the event is opened with just enough rights to edit its ACL, a
                // deny entry for the current user is dropped, Modify and Synchronize are granted
                // to Everyone, and the event is opened again with default rights.
                try
                {
                    triggerEvent = EventWaitHandle.OpenExisting("Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F", EventWaitHandleRights.ReadPermissions | EventWaitHandleRights.ChangePermissions);
                    var eventSecurity = triggerEvent.GetAccessControl();
                    eventSecurity.RemoveAccessRule(new EventWaitHandleAccessRule(Environment.UserDomainName + "\\" + Environment.UserName, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Deny));
                    eventSecurity.AddAccessRule(new EventWaitHandleAccessRule(SidTranslator.EveryoneGroupName, EventWaitHandleRights.Modify | EventWaitHandleRights.Synchronize, AccessControlType.Allow));
                    triggerEvent.SetAccessControl(eventSecurity);
                    Logger.DoLog("Updated event security.");
                    triggerEvent = EventWaitHandle.OpenExisting("Global\\OibSpiProxyCacheDumpEvent_6FFF27AA-A684-4321-BE5D-4683A079434F");
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Null makes the dump loop sleep and retry the whole lookup later.
                    Logger.DoLog(Logger.LogLevel.Warn, "Unable to change permissions: {0}", ex);
                    return null;
                }
            }

            return triggerEvent;
        }

        private static string GetDumpDirectory(out bool dumpStaticObjectsAsWell)
        {
            dumpStaticObjectsAsWell = false;
            TextReader textReader = null;
            string destPath = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
            try
            {
                if (File.Exists(SpiProxyCacheDumpOutputFile))
                {
                    textReader = new StreamReader(SpiProxyCacheDumpOutputFile);
                    string pFadPath = textReader.ReadLine();
                    // A folder that does not exist is ignored and the TEMP default is kept.
                    if (!String.IsNullOrEmpty(pFadPath) && Directory.Exists(pFadPath))
                    {
                        destPath = pFadPath;
                        if (!destPath.EndsWith("\\")) destPath += "\\";
                    }
                    // Only whether a second line is present and non-empty matters; its text is not
                    // checked.
                    if (!String.IsNullOrEmpty(textReader.ReadLine()))
                    {
                        dumpStaticObjectsAsWell = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are only logged; the default or partly updated values are still
                // returned.
                Logger.DoLog(Logger.LogLevel.Warn, "GetDumpDirectory() got exception: {0}", ex);
            }
            finally
            {
                // Closed in finally so that the file handle is released even when reading throws.
                if (textReader != null) textReader.Close();
            }
            return destPath;
        }

        /// <summary>
        /// Body of the dump thread. It waits for the named event, then dumps all sessions each time
        /// the event is signalled, and runs until the thread is aborted.
        /// </summary>
        private static void EndlessLoopWaitForSpiProxyCacheDumpEvent(object state)
        {
            try
            {
                // This first lookup runs outside the inner try, so an exception from it ends the
                // thread through the empty outer catch; the next GetOrCreateSession then starts a
                // new one.
                EventWaitHandle triggerEvent = GetTriggerEvent();
                var keepLoop = true;
                while (keepLoop)
                {
                    try
                    {
                        // No event yet: wait ten minutes between attempts so a failing lookup does
                        // not spin.
                        if (triggerEvent == null)
                        {
                            Thread.Sleep(TimeSpan.FromMinutes(10));
                            triggerEvent = GetTriggerEvent();
                        }
                        if (triggerEvent != null)
                        {
                            // Blocks until the named event is set. The event is created as
                            // ManualReset, so it is reset here after the wait to make the next
                            // pass block until the event is set again.
                            triggerEvent.WaitOne();
                            triggerEvent.Reset();
                            Logger.DoLog(Logger.LogLevel.Warn, "Processing request to create an OIB SPI Proxy Cache Dump.");
                            bool dumpAlsoStaticObjects;
                            string tempDir = GetDumpDirectory(out dumpAlsoStaticObjects);
                            // Runs on this thread and takes the session lock, so session lookups
                            // block for the length of the dump.
                            DumpProxyCachesOfAllSessions(tempDir, dumpAlsoStaticObjects);
                        }
                    }

                    catch (ThreadAbortException)
                    {
                        // Ending the loop here, together with ResetAbort below, lets the thread
                        // leave through the normal path instead of rethrowing the abort at the end
                        // of the catch.
                        Logger.DoLog("EndlessLoopWaitForSpiProxyCacheDumpEvent() got ThreadAbortException, now stopping thread.");
                        keepLoop = false;
                        Thread.ResetAbort();
                    }

                    catch (Exception ex)
                    {
                        // Any other failure is logged and the loop goes on to wait for the next
                        // signal.
                        Logger.DoLog(Logger.LogLevel.Warn, "EndlessLoopWaitForSpiProxyCacheDumpEvent() got exception: {0}", ex);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Compares each cache entry's stored ThreadId with the calling thread's managed id;
        /// entries without a session are skipped.
        /// </summary>
        public static List<Session> GetSessionsByCurrentThread()
        {
            lock (_lockObjectSessionManager)
            {
                int threadId = Thread.CurrentThread.ManagedThreadId;
                return (from sessionInfo in Sessions.Values
                        where sessionInfo.ThreadId == threadId
                        where sessionInfo.Session != null
                        select sessionInfo.Session).ToList();
            }
        }

        /// <summary>
        /// Linear search with an ordinal string comparison; returns the first match or null.
        /// Disposed sessions are not filtered out here.
        /// </summary>
        public static Session GetSessionById(string sessionId)
        {
            lock (_lockObjectSessionManager)
            {
                foreach(var sessionCache in Sessions.Values)
                {
                    if(sessionCache.SessionId == sessionId && sessionCache.Session != null)
                        return sessionCache.Session;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns a list of at most one element, since Sessions holds one entry per endpoint. An
        /// empty string short-circuits to an empty list, and disposed sessions are left out.
        /// </summary>
        public static List<Session> GetSessionsByEndpoint(string sessionEndpoint)
        {
            var result = new List<Session>();
            if (sessionEndpoint != string.Empty)
            {
                lock (_lockObjectSessionManager)
                {
                    SessionCacheInfo sessionInfo;
                    // Normalized the same way as in GetOrCreateSession, so the lookup matches keys
                    // stored through that path.
                    var endpoint = Globals.MakeComparable(new EndpointAddress(sessionEndpoint));
                    if (Sessions.TryGetValue(endpoint, out sessionInfo))
                    {
                        if(sessionInfo.Session != null && !sessionInfo.Session.Disposed)
                            result.Add(sessionInfo.Session);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Releases all sessions. Use this e.g. when your OIB host (e.g. an AppDomain) shuts down.
        /// </summary>
        public static void ReleaseAllSessions()
        {
            try
            {
                lock (_lockObjectSessionManager)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() called.");

                    // Loops over a copy because the dictionary is changed inside the loop, both by
                    // the Remove below and by any removal that Dispose triggers.
                    foreach (SessionCacheInfo sessionInfo in new List<SessionCacheInfo>(Sessions.Values))
                    {
                        if (sessionInfo.Session != null)
                        {
                            sessionInfo.Session.Dispose();
                            if (Sessions.ContainsKey(sessionInfo.EndpointAddress))
                            {
                                // Removal uses the address stored in the entry, which need not be
                                // the dictionary key, so Clear below still empties whatever is
                                // left.
                                Sessions.Remove(sessionInfo.EndpointAddress);
                            }
                            // on release every session in the session list, stop the background thread since we will not track new sessions anymore
                            ShutDownDumpBackgroundThread();
                        }
                    }
                    // just to be sure ;-)
                    Sessions.Clear();

                    // now release channels as well
                    foreach (var entry in DictChannels)
                    {
                        // Channels are aborted rather than closed so that shutdown does not wait
                        // on the remote side; factories are only dropped from the cache, not
                        // aborted.
                        entry.Value?.Abort();
                    }
                    DictChannels.Clear();

                    DictChannelFactories.Clear();
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown so that the caller still sees the failure; the finally line
                // logs completion in either case.
                Logger.DoLog("SessionManager:ReleaseAllSessions(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "ReleaseAllSessions() finished.");
            }
        }

        #region Internal Methods

        /// <summary>
        /// Sets the current session endpoint if it has not been set by constructor, since it is used e.g. for WCF Callbacks
        /// </summary>
        /// <param name="currentEndpoint"></param>
        internal static void SetCurrentSessionEndpointIfNotSet(EndpointAddress currentEndpoint)
        {
            // No lock; only the first non-null value sticks, and later explicit assignments or
            // GetOrCreateSession calls replace it.
            if (s_currentEndpoint == null)
            {
                s_currentEndpoint = currentEndpoint;
            }
        }

        /// <summary>
        /// Registers a session under an address. If the address is already present, the existing
        /// entry stays and the new one is dropped. The session's ClientIdMessageInspector must be
        /// set, because its ClientId is stored in the entry.
        /// </summary>
        internal static void AddSession(EndpointAddress address, Session session)
        {
            try
            {
                lock (_lockObjectSessionManager)
                {
                    var cacheInfo = new SessionCacheInfo(session, address, session.ClientIdMessageInspector.ClientId);
                    if(!Sessions.ContainsKey(address))
                        Sessions.Add(address, cacheInfo);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unregisters the session at address and then drops its cached channels. Null addresses
        /// are ignored.
        /// </summary>
        internal static void RemoveSession(EndpointAddress address, string sessionId, Session session, ISession channel = null)
        {
            if (address == null)
                return;

            try
            {
                lock (_lockObjectSessionManager)
                {
                    if (Sessions.ContainsKey(address))
                    {
                        // The entry is removed only when it belongs to this session, matched by
                        // instance or by id, so a newer session registered at the same address
                        // survives.
                        if (ReferenceEquals(session, Sessions[address].Session) || Sessions[address].SessionId == sessionId)
                            Sessions.Remove(address);
                    }
                    // The dump thread is stopped only for a full removal (no channel given) that
                    // leaves the registry empty.
                    if (Sessions.Count == 0 && channel == null)
                    {
                        ShutDownDumpBackgroundThread();
                    }
                }
                // Runs after the session lock is released, under the channel lock only; callers
                // such as RemoveAndAddSession may still be holding the session lock here.
                RemoveEndpointChannels(address, channel);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:RemoveSession(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gives a clearer error than GetFactory for a disposed session; T has to be the contract
        /// type the factory for strName was built with.
        /// </summary>
        internal static T GetChannel<T>(string strName, Session session)
        {
            if (session.EndpointAddress == null)
                throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
            bool bCreatedNewSinceOldWasInvalid;
            return GetChannel<T>(strName, session, out bCreatedNewSinceOldWasInvalid);
        }

        /// <summary>
        /// Returns the cached channel for this session's endpoint and factory, creating it on first
        /// use or replacing it when it is faulted, closing or closed. The out flag is true only for
        /// a replacement, not for a first creation, so callers can tell that the previous channel
        /// was lost.
        /// </summary>
        internal static T GetChannel<T>(string strName, Session session, out bool bCreatedNewSinceOldWasInvalid)
        {
            bCreatedNewSinceOldWasInvalid = false;
            try
            {
                lock (LockObjectChannels)
                {
                    // GetFactory takes the same lock again, which is allowed because the lock is
                    // re-entrant; a factory replaced there produces a new key and therefore a new
                    // channel.
                    ChannelFactory<T> ifactory = GetFactory<T>(strName, session);
                    var key = new KeyValuePair<EndpointAddress, IChannelFactory>(session.EndpointAddress, ifactory);

                    IClientChannel proxy;
                    if (DictChannels.ContainsKey(key))
                    {
                        proxy = DictChannels[key];
                        var state = proxy.State;
                        // Any state other than Faulted, Closing or Closed counts as usable, so a
                        // channel in the Created state is returned without being opened here.
                        if (!IsInUsableState(proxy))
                        {
                            // The broken channel is aborted before its cache entry is replaced, so
                            // the old one is not left holding resources.
                            proxy.Abort();
                            if (session.EndpointAddress != null)
                                proxy = (IClientChannel)ifactory.CreateChannel(session.EndpointAddress);
                            else
                                proxy = (IClientChannel)ifactory.CreateChannel();
                            DictChannels.Remove(key);
                            DictChannels.Add(key, proxy);
                            bCreatedNewSinceOldWasInvalid = true;

                            Logger.DoLog("SessionManager.GetChannel(): Recreating channel '{0}' since it was {1}.", 
                                typeof (T).Name, state);
                        }
                    }
                    else
                    {
                        if (session.EndpointAddress != null)
                            proxy = (IClientChannel)ifactory.CreateChannel(session.EndpointAddress);
                        else
                            proxy = (IClientChannel) ifactory.CreateChannel();
                        DictChannels.Add(key, proxy);

                        Logger.DoLog("SessionManager.GetChannel(): Creating new channel '{0}'", typeof (T).Name);
                    }
                    // The channel comes from ChannelFactory<T>, so this cast to T is valid.
                    return (T)proxy;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:GetChannel(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets a channel factory for a specific channel type (and remoting endpoint)
        /// </summary>
        /// <typeparam name="T">The service contract of the remote service endpoint</typeparam>
        /// <param name="strName">The endpoint configuration name from the config file</param>
        /// <param name="session"></param>
        /// <returns></returns>
        internal static ChannelFactory<T> GetFactory<T>(string strName, Session session)
        {
            // Reuses the cached factory for endpoint and name while it is Created, Opening or
            // Opened; otherwise a fresh one from ProxyEndpointHelper replaces it. The cast assumes
            // the same strName is always used with the same T, or an InvalidCastException is
            // thrown.
            try
            {
                lock (LockObjectChannels)
                {
                    var epa = session.EndpointAddress;
                    if (epa == null)
                        throw new Exception("Can't get a Channel for communicating to the SPI Adapter Service because local Session has been disposed.");
                    var key = new KeyValuePair<EndpointAddress, string>(epa, strName);

                    if (DictChannelFactories.ContainsKey(key))
                    {
                        var state = DictChannelFactories[key].State;
                        // These three states are the complement of the ones IsInUsableState
                        // rejects, so this matches IsInUsableState for non-null factories.
                        if ((state == CommunicationState.Created) || (state == CommunicationState.Opening) || (state == CommunicationState.Opened))
                        {
                            return (ChannelFactory<T>)DictChannelFactories[key];
                        }
                        else
                        {
                            // The stale factory is only dropped from the cache, not aborted;
                            // channels keyed on it stay in DictChannels until
                            // RemoveEndpointChannels clears the endpoint.
                            DictChannelFactories.Remove(key);
                        }
                    }
                    var factory = ProxyEndpointHelper.GetChannelFactory<T>(strName, session);

                    DictChannelFactories.Add(key, factory);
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

        /// <inheritdoc cref="ICommunicationObject.State"/>
        internal static bool IsInUsableState(ICommunicationObject communicationObject)
        {
            // Null counts as unusable, so callers can pass a failed cast result directly.
            if (communicationObject == null)
                return false;
            var state = communicationObject.State;
            if (state == CommunicationState.Faulted || state == CommunicationState.Closed ||
                state == CommunicationState.Closing)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Use this method to register a long living channel factory cached in the session
        /// </summary>
        /// <typeparam name="T">The type of the channel</typeparam>
        /// <param name="strName">The endpoint configuration name from the config file</param>
        /// <param name="epa">The endpoint address to be used</param>
        /// <param name="factory">The instance of the channel factory which shall be used for creating channels</param>
        internal static void AddFactory<T>(string strName, EndpointAddress epa, ChannelFactory<T> factory)
        {
            // Registers an externally built factory unless a usable one is already cached for the
            // same endpoint and name; in that case the supplied factory is ignored and callers
            // keep getting the cached one.
            try
            {
                lock (LockObjectChannels)
                {
                    var key = new KeyValuePair<EndpointAddress, string>(epa, strName);

                    if (DictChannelFactories.ContainsKey(key))
                    {
                        var state = DictChannelFactories[key].State;
                        if ((state == CommunicationState.Created) || (state == CommunicationState.Opening) || (state == CommunicationState.Opened))
                        {
                            return;
                        }
                        else
                        {
                            DictChannelFactories.Remove(key);
                        }
                    }
                    DictChannelFactories.Add(key, factory);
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
        /// Removes the cached session for the given address and adds the given session again
        /// </summary>
        /// <param name="address"></param>
        /// <param name="sessionId"></param>
        /// <param name="session"></param>
        /// <param name="channel"></param>
        internal static void RemoveAndAddSession(EndpointAddress address, string sessionId, Session session, ISession channel)
        {
            // Re-registers a session at an address, for example after its channel was recreated.
            // Because the given channel is passed on, RemoveSession keeps a still-usable channel,
            // does not drop factories and does not stop the dump thread.
            Logger.DoLog("SessionManager.RemoveAndAddSession({0}) called", session.AdapterHostName);
            // we have to serialize access here, because there might be other sessions object being created in parallel on MT environment
            lock (_lockObjectSessionManager)
            {
                // Both steps run under one lock so that no other thread sees the address without
                // an entry between removal and re-adding.
                RemoveSession(address, sessionId, session, channel);
                AddSession(address, session);
            }
            Logger.DoLog("SessionManager.RemoveAndAddSession({0}) finished", session.AdapterHostName);
        }

        /// <summary>
        /// Aborts and drops cached channels for an address. A given channel is spared while it and
        /// its factory are still usable; factories are dropped only when no channel is given.
        /// Example: with channels c1 (factory f1) and c2 (factory f2) at A and channel c1 usable,
        /// c2 is aborted and removed while c1, f1 and f2 stay.
        /// </summary>
        internal static void RemoveEndpointChannels(EndpointAddress address, ISession channel = null)
        {
            if (address == null)
                return;

            string stackTrace = "Unknown";
            try
            {
                // The stack is captured to show in the warning log which caller triggered the
                // teardown; failures to capture it are ignored.
                stackTrace = new System.Diagnostics.StackTrace(true).ToString();
            }catch{}
            
            try
            {
                lock (LockObjectChannels)
                {
                    List<KeyValuePair<EndpointAddress, IChannelFactory>> listChannelKeys = new List<KeyValuePair<EndpointAddress, IChannelFactory>>();

                    var clientChannel = channel as IClientChannel;
                    var abortInfo = new StringBuilder("Aborted for ");
                    abortInfo.AppendFormatSafe("{0}, ISession is {1}", address?.Uri, channel == null ? "null" : "set");
                    // Find all client channels connected to address
                    foreach (var pair in DictChannels)
                    {
                        // Matching uses the endpoint equality operator on the key's address half;
                        // other endpoints' channels are untouched.
                        if (pair.Key.Key == address)
                        {
                            if (clientChannel != null && ReferenceEquals(clientChannel, pair.Value))
                            {
                                var chFactory = pair.Key.Value;
                                if (IsInUsableState(clientChannel) && IsInUsableState(chFactory))
                                {
                                    abortInfo.AppendFormatSafe("NOT: ISession");
                                    continue;
                                }
                            }

                            // Keys are collected and removed after the loop, because a Dictionary
                            // cannot be changed while it is being enumerated.
                            listChannelKeys.Add(pair.Key);
                            pair.Value?.Abort();

                            abortInfo.AppendFormatSafe(" {0}", pair.Key.Value);
                        }
                    }

                    // Remove all connected client channels
                    foreach (var key in listChannelKeys)
                    {
                        if (DictChannels.ContainsKey(key))
                            DictChannels.Remove(key);
                    }
                    
                    // A null channel means a full teardown for the endpoint, so its factories are
                    // aborted and removed as well, which forces GetFactory to build new ones.
                    if (channel == null)
                    {
                        // Remove all factories from session with same endpoint
                        var listFactoryKeys = new List<KeyValuePair<EndpointAddress, string>>();
                        abortInfo.AppendFormatSafe(" aborting all ChannelFactories as well.");
                        foreach (var pair in DictChannelFactories)
                        {
                            if (pair.Key.Key.Equals(address))
                            {
                                listFactoryKeys.Add(pair.Key);
                                pair.Value?.Abort();
                            }
                        }

                        foreach (var key in listFactoryKeys)
                        {
                            if (DictChannelFactories.ContainsKey(key))
                                DictChannelFactories.Remove(key);
                        }
                    }
                    // Logged at Warn level on every call, including calls where nothing was
                    // aborted.
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveEndpointChannels: {0}. Stack trace: {1}", abortInfo, stackTrace);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
