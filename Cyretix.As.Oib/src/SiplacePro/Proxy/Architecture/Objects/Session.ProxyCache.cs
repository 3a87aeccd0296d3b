using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Session proxy class is the entry point to the OIB/SIPLACE Pro automation interface.
    /// Initially you connect to the server with the "Login" method. Once established you can use all other methods of this session.
    /// For more details about how to use this interface please refer to OIBSIPlacePro.Proxy.Tests.Logic.
    /// Never use a single instance of the Session in different threads. When connecting to the server directly by using Login() the
    /// Session and it's associated objects will be created in the context of the calling thread.
    /// When setting the Session proxy's "MarshalEventsToSessionCreatorThread" property to true all events will be fired by the thread
    /// that has created the connection.
    /// </summary>
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Methods (19)

        /// <summary>
        /// This method forces a refresh of object cache the proxy holds. This method can be useful if the proxy should update
        /// the objects which are still referenced by some proxy instances (i.e. Jobs, Placements, ResourceObjects or any other dependent object, which could not be removed by the garbage collector yet).
        /// This function will trigger an update of these objects. This may be useful in case where events from adapter cannot be received in general
        /// (like in a web environment) and there are still some objects around from a query. Calling SynchronizeLoadedServerObjectsWithAdapter() should sync
        /// the proxy cache with the adapter cache.
        /// </summary>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProException">Is thrown when an SiplacePro error has occurred.</exception>
        /// <exception cref="System.Exception">Is thrown when some unspecific error occurred.</exception>
        public void SynchronizeLoadedServerObjectsWithAdapter()
        {
            // The log context is named for this call, for every log line inside it.
            using (new Log4NetRuntimeContextScope("SynchronizeLoadedServerObjectsWithAdapter"))
            {
                try
                {
                    // CheckDisposed is inside the try, so an ObjectDisposedException is also
                    // logged before it is rethrown.
                    CheckDisposed();
                    // Only server IDs currently held in the proxy's object cache are synchronized.
                    // An empty cache leaves nothing to refresh.
                    InternalSynchronizeLoadedServerObjects(ObjectCache.GetCachedServerIds());
                }
                catch (Exception ex)
                {
                    // The error is logged here and rethrown, so callers still receive it.
                    Logger.DoLog("Session:SynchronizeLoadedServerObjectsWithAdapter(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This function configures the writing behavior of the adapter. If one of the boolean arguments is set to true an illegal access results
        /// into a .NET exception instead of writing the error data into the database. Furthermore a log file is written into application data - OIB/SIPLACE Pro - common folder
        /// on the adapter side. If a row exists in the database, an exception is thrown (primarily for testing reasons).
        /// Be aware that it is dangerous to use this function here when there are multiple sessions is use which talk to the same database.
        /// The primary use case is to analyze some single client systems which do illegal operations on the adapter. This could be very helpful
        /// in order to analyze remote client systems which currently cause failures.
        /// </summary>
        /// <param name="bThrowOnReadProperties">If set to true an exception if the client tries to read properties which are no supported (i.e. calculated properties).</param>
        /// <param name="bThrowOnSetProperties">If set to true an exception if the client tries to set properties which are not defined read/write.</param>
        /// <param name="bThrowOnMethodCalls">If set to true an exception if the client tries to call methods where IsInterfaceCallable = False.</param>
        /// <param name="bThrowOnCollectionModifications">If set to true an exception if the client tries to do any modifications in a collection when relationship kind is not 'EditInCollection'.</param>
        /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProException">Is thrown when an SiplacePro error has occurred.</exception>
        /// <exception cref="System.Exception">Is thrown when some unspecific error occurred.</exception>
        public void ThrowErrorOnModelAccessViolations(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications)
        {
            // The log context is named for this call, for every log line inside it.
            using (new Log4NetRuntimeContextScope("ThrowErrorOnModelAccessViolations"))
            {
                try
                {
                    CheckDisposed();
                    // Calls on the channel for this session are serialized through LockObject.
                    lock (LockObject)
                    {
                        ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ThrowErrorOnModelAccessViolations, bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged here and rethrown, so callers still receive it.
                    Logger.DoLog("Session:ThrowErrorOnModelAccessViolations(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

       /// <summary>
        /// New extended Method replaces the deprecated <see cref="ThrowErrorOnModelAccessViolations( bool , bool , bool , bool)"/>
       /// This extended Method covers additional return values. Use the latest GenTool version to generate your OIB/SIPLACE Pro connection DLL.
       /// </summary>
        /// <param name="bThrowOnReadProperties">If set to true an exception if the client tries to read properties which are no supported (i.e. calculated properties).</param>
       /// <param name="bThrowOnSetProperties">If set to true an exception if the client tries to set properties which are not defined read-write.</param>
       /// <param name="bThrowOnMethodCalls">If set to true an exception if the client tries to call methods which are set as "['IsInterfaceCallable' = true]"</param>
       /// <param name="bThrowOnCollectionModifications">If set to true an exception if the client tries to modify a collection if "['EditInCollection' = true]"</param>
       /// <param name="bThrowOnObjectCreates">
       /// If set to true an exception if the client tries to create a new Object not allowed by GenXY Setting "['CreateAfterExternalEvent' = Disallow]" 
       /// </param>
       /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProException">Is thrown when an SiplacePro error has occurred.</exception>
       /// <exception cref="System.Exception">Is thrown when some unspecific error occurred.</exception>
        public void ThrowErrorOnModelAccessViolationsExt(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications, bool bThrowOnObjectCreates)
        {
            // The log context is named for this call, for every log line inside it.
            using (new Log4NetRuntimeContextScope("ThrowErrorOnModelAccessViolationsExt"))
            {
                try
                {
                    CheckDisposed();
                    // This uses the same locking as ThrowErrorOnModelAccessViolations; the only
                    // difference is the additional flag for object creation.
                    lock (LockObject)
                    {
                        ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ThrowErrorOnModelAccessViolationsExt, bThrowOnReadProperties, 
                            bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications, bThrowOnObjectCreates);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged here and rethrown, so callers still receive it.
                    Logger.DoLog("Session:ThrowErrorOnModelAccessViolationsExt(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Converts the server time to the local proxy time and returns it as <b>DateTime object</b>.
        /// </summary>
        /// <param name="serverTime">A time stamp which was typically received from an object which is stored in the server database.</param>
        /// <returns>Local proxy time is returned as <i>DateTime</i> object. The Kind property of the returned object is set to DateTimeKind.Local.</returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            try
            {
                // The adapter time zone is fetched from the server only on first use and is then
                // reused for the life of the session. The null check runs outside the lock, and
                // only the server call and the assignment run under LockObject.
                if (_adapterTimeZone == null)
                {
                    // The log context is opened only when the zone still has to be fetched.
                    using (new Log4NetRuntimeContextScope("ToLocalProxyTime"))
                    {
                        lock (LockObject)
                        {
                            // A failure here propagates out of the catch below and leaves the zone
                            // null, so the next call tries the fetch again.
                            _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
                        }
                    }
                }

                // The Kind is stripped to Unspecified so that ConvertTime reads the ticks as
                // adapter-zone wall time. If Kind were Local or Utc and did not match the source
                // zone, ConvertTime would throw an ArgumentException. For example, with the
                // adapter at UTC+1 and this proxy at UTC-5, a server value of 12:00 becomes 06:00
                // with Kind Local.
                DateTime localTime = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);

                // The logged value is the converted time, whose Kind is Local.
                Logger.DoLog("Session:ToLocalProxyTime() returning " + localTime);

                return localTime;
            }
            catch (Exception ex)
            {
                // The original exception is logged together with the input time stamp and then
                // rethrown unchanged.
                Logger.DoLog("Session:ToLocalProxyTime({0}): Got exception!", Logger.LogLevel.Error, ex, serverTime);
                throw;
            }
        }



        /// <summary>
        /// Gets the session information including version numbers, settings, etc.
        /// </summary>
        public override string ToString()
        {
            // The builder collects the fields in a fixed order.
            StringBuilder sb = new StringBuilder();
            // Any exception while reading a property is swallowed, so ToString never throws. The
            // text appended up to that point is returned.
            try
            {
                // The instance ID comes first, to tell sessions in one process apart.
                sb.AppendFormatSafe("InstanceId: '{0}', ", _instanceId);
                sb.AppendFormatSafe(" AdapterHostName: '{0}', ", AdapterHostName);
                sb.AppendFormatSafe(" IsServiceAlive: '{0}', ", IsServiceAlive);
                sb.AppendFormatSafe(" SessionId: '{0}', ", SessionId);
                sb.AppendFormatSafe(" WorkerProcessId: '{0}', ", WorkerProcessId);
                sb.AppendFormatSafe(" ProductVersion: '{0}', ", ProductVersion);
                sb.AppendFormatSafe(" OibSiplaceProAdapterVersion: '{0}', ", OibSiplaceProAdapterVersion);
                sb.AppendFormatSafe(" OibSiplaceProProxyVersion: '{0}', ", OibSiplaceProProxyVersion);
                sb.AppendFormatSafe(" SPIVersion: '{0}', ", SPIVersion);
                sb.AppendFormatSafe(" TransactionNotificationService: '{0}', ", TransactionNotificationService);
                // The ClientIdMessageInspector value is printed under the label
                // ClientStatusCallback.
                sb.AppendFormatSafe(" ClientStatusCallback: '{0}', ", ClientIdMessageInspector);
                sb.AppendFormatSafe(" DatabaseId: '{0}', ", _strDatabaseId);
                sb.AppendFormatSafe(" SqlServerName: '{0}', ", ServerName);
                sb.AppendFormatSafe(" ModelVersion: '{0}', ", ModelVersion);
                sb.AppendFormatSafe(" XmlVersion: '{0}', ", XmlVersion);
                sb.AppendFormatSafe(" MarshalEventsToSessionCreatorThread: '{0}', ", MarshalEventsToSessionCreatorThread);
                // This reports only whether a SynchronizationContext was captured, not which one.
                sb.AppendFormatSafe(" SynchronizationContext is set: '{0}', ", (_sync != null));
                // The retry settings are included here together with the transport settings.
                sb.AppendFormatSafe(" MaxNumberOfRetryAttempts: '{0}', ", MaxNumberOfRetryAttempts);
                sb.AppendFormatSafe(" RetryFrequency: '{0}', ", RetryFrequency);
                sb.AppendFormatSafe(" TcpPortSharingEnabled: '{0}', ", TcpPortSharingEnabled);
                sb.AppendFormatSafe(" TcpPortBandWidth: '{0}', ", TcpPortBandWidth);
                
            }
            catch 
            {
            }
            // Returns the accumulated text, which is partial if an exception stopped the appends.
            return sb.ToString();
        }

        /// <summary>
        /// Converts the server time to a proxy-local UTC (Coordinated Universal Time) time.
        /// The returned <i>DateTimeObject</i> has the Kind property set to DateTimeKind.Utc.
        /// The "Kind" property of the time stamp which is sent to the proxy should be "DateTimeKind.Unspecified". This can be verified by sending the time
        /// stamp to the "ToLocalProxyTime" function. If the returned DateTime has the Kind property set to DateTimeKind.Local the time stamp has
        /// been transmitted from the server with the corresponding kind setting and this function cannot operate correctly.
        /// </summary>
        /// <param name="serverTime">A time stamp which was typically received from an object which is stored in the server database.</param>
        /// <returns>Local proxy time as ULTC time (Kind = Utc) as <i>DateTime</i> object.</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            try
            {
                // This uses the same lazily fetched adapter zone as ToLocalProxyTime; whichever
                // method runs first fills it for both.
                if (_adapterTimeZone == null)
                {
                    // The log context is opened only when the zone still has to be fetched.
                    using (new Log4NetRuntimeContextScope("ToUtcTime"))
                    {

                        lock (LockObject)
                        {
                            // If the fetch fails, the zone stays null and is requested again on
                            // the next conversion.
                            _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
                        }
                    }
                }
                // This step is the same as in ToLocalProxyTime: Kind is forced to Unspecified, so
                // the ticks are read in the adapter zone and the result carries Kind Local.
                DateTime localTime = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                // ConvertTimeToUtc reads the Kind Local value from the line above against
                // TimeZoneInfo.Local. For example, 06:00 at UTC-5 becomes 11:00 with Kind Utc,
                // which equals 12:00 at the adapter's UTC+1.
                DateTime utcTime = TimeZoneInfo.ConvertTimeToUtc(localTime);

                // The logged value is the converted time, whose Kind is Utc.
                Logger.DoLog("Session:ToUtcTime() returning " + utcTime);

                return utcTime;
            }
            catch (Exception ex)
            {
                // The original exception is logged together with the input time stamp and then
                // rethrown unchanged.
                Logger.DoLog("Session:ToUtcTime({0}): Got exception!", Logger.LogLevel.Error, ex, serverTime);
                throw;
            }
        }

        #endregion Methods

        #region Internal and Private Methods

        /// <summary>
        /// This guards the int-based ID overloads against databases whose OIDs no longer fit.
        /// </summary>
        internal void CheckOidRange()
        {
            // If there is no data session or no MaxOIDInfo, the check passes silently.
            if (_dataSession?.MaxOIDInfo != null)
            {
                // This throws when the database holds OIDs beyond MaxOidIntCount, because
                // int-based IDs can no longer address every object. Callers must switch to the
                // long-based overloads.
                if (_dataSession.MaxOIDInfo.HighestOID > _dataSession.MaxOIDInfo.MaxOidIntCount)
                {
                    throw new NotSupportedException($"Please use the new overloaded method which uses OID of type long. The current OID range ({_dataSession.MaxOIDInfo.HighestOID}) is bigger than {_dataSession.MaxOIDInfo.MaxOidIntCount}.");
                }
            }
        }

        // This method caches all ResourceObjects into the RAM at the client side. If the object is already serialized into a file, this information
        // is recovered from that file and the server is only asked whether all IDs are present.
        internal void CacheResourceObjectsLocal()
        {
            CheckDisposed();
            if (!ResourceObjectsCached)
            {
                // This is a re-entrancy guard. A nested call made while this session is already
                // caching returns at once without setting ResourceObjectsCached, so the outer call
                // finishes the work.
                if (_cachingResourceObjects) { return; }

                try
                {
                    // This exposes the session to deserialization code for the duration of the
                    // caching. The finally at the end of the outer try always resets it to null.
                    InitializingSessionForDeserialization = this;

                    // highestId stays 0 unless the reload path runs.
                    int highestId = 0;
                    // The mutex is named after the resource cache file without its ".bin"
                    // extension. It is released and closed in the inner finally on every path.
                    Mutex resourceCacheMutex = GetMutex(ResourceFileName.Replace(".bin", ""));

                    try
                    {
                        // The flag is set only inside the inner try, so the inner finally always
                        // clears it, whether or not the work succeeds.
                        _cachingResourceObjects = true;
                        // 1. read all IDs with their object types
                        Dictionary<int, int> dictAllResourceObjectIdsInt = ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetAllResourceObjectIds_Int, this);

                        // Deserialization is trusted only if every ID the server reports is found
                        // in the cache afterwards. A single missing ID switches to the reload path
                        // below.
                        bool bTryDeserialize = DeserializeResourceObjects();
                        if (bTryDeserialize)
                        {
                            // Every ID the server reported is checked against the cache in turn.
                            foreach (var kvp in dictAllResourceObjectIdsInt)
                            {
                                // 2. check if all IDs are in cache
                                var cachedResourceObject = GetCachedResourceObject(kvp.Key);

                                // 3. if not, reload all
                                if (cachedResourceObject == null)
                                {
                                    // Marking the attempt as failed sends execution to the reload
                                    // path below.
                                    bTryDeserialize = false;
                                    // The first missing ID is logged, and the scan stops, since
                                    // one gap already forces the reload.
                                    Logger.DoLog(Logger.LogLevel.Info, string.Format("DeserializeResourceObjects missing at least one ResourceId: {0}, need to get all again", kvp.Key), new object[0]);
                                    break;
                                }
                            }

                        }

                        // On the reload path, only IDs still absent from the cache are fetched.
                        // Objects already restored from the file are kept.
                        if (!bTryDeserialize)
                        {
                            // The lookup and loading of missing objects run under the static
                            // deserialization lock, so they do not interleave with other
                            // deserialization of shared static objects.
                            lock (LockForDeserializationOfStaticObjects)
                            {
                                // IDs are grouped by server type, so each type is loaded in one
                                // batch.
                                Dictionary<ObjectServerType, List<int>> dictResourceObjectIds = new Dictionary<ObjectServerType, List<int>>();
                                foreach (var keyValuePair in dictAllResourceObjectIdsInt)
                                {
                                    // highestId is computed only on this reload path. When the
                                    // file alone satisfies every ID, it stays 0 and
                                    // ObjectCache.HighestResourceId is left unchanged.
                                    if (keyValuePair.Key > highestId)
                                    {
                                        highestId = keyValuePair.Key;
                                    }
                                    // create a list of all IDs which are still missing
                                    if (GetCachedResourceObject(keyValuePair.Key) == null)
                                    {
                                        // The value in the server dictionary is the object's type
                                        // code, which is used here to group IDs per
                                        // ObjectServerType.
                                        ObjectServerType objectType = (ObjectServerType)keyValuePair.Value;
                                        // The list for each type is looked up once and then filled
                                        // in place.
                                        List<int> IdList;
                                        if (!dictResourceObjectIds.TryGetValue(objectType, out IdList))
                                        {
                                            // A list is created lazily, the first time a missing
                                            // ID of that type appears.
                                            IdList = new List<int>();
                                            dictResourceObjectIds.Add(objectType, IdList);
                                        }
                                        // Only IDs that are still missing are added to the list
                                        // for loading.
                                        IdList.Add(keyValuePair.Key);
                                    }
                                }

                                // Loading is done one call per type. The int IDs are widened to
                                // long because LoadMultipleResourceObjects takes a list of long.
                                foreach (KeyValuePair<ObjectServerType, List<int>> keyValuePair in dictResourceObjectIds)
                                {
                                    // Types without missing IDs are skipped.
                                    if (keyValuePair.Value.Count > 0)
                                    {
                                        // The type's IDs are copied into the long list that the
                                        // loader takes.
                                        List<long> lstOIds = new List<long>();
                                        foreach (int tempId in keyValuePair.Value)
                                        {
                                            // Each ID is widened from int to long without any
                                            // change in value.
                                            lstOIds.Add(tempId);
                                        }

                                        // Unserialize all missed objects from the server by the corresponding type
                                        ObjectInstanceHelper.LoadMultipleResourceObjects(this, lstOIds, keyValuePair.Key);
                                    }
                                }
                            }
                            // A failure to write the cache file is only logged as a warning. The
                            // in-memory cache is already complete, and ResourceObjectsCached is
                            // still set.
                            try
                            {
                                SerializeResourceObjects();
                            }
                            catch (Exception ex)
                            {
                                // This is logged as a warning only, since the cached data in
                                // memory remains usable.
                                Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                                // consume exception as it may be that other process is just serializing at the same time
                            }
                        }

                        // This is reached only if nothing above threw. After a failure the flag
                        // stays false, so the next call tries again.
                        ResourceObjectsCached = true;

                    }
                    finally
                    {
                        // The mutex is released before it is closed. Both happen even when loading
                        // throws, so other holders are not blocked.
                        ReleaseMutex(resourceCacheMutex);
                        // Closing releases the handle after the mutex has been released.
                        CloseMutex(resourceCacheMutex);
                        // Clearing the flag allows a later call to try caching again.
                        _cachingResourceObjects = false;
                    }

                    // Update the highest id for the proxy cache. So the proxy can generate new ids for each created resource object.
                    if (highestId > 0)
                    {
                        // The cache is updated only when the reload path actually found IDs.
                        ObjectCache.HighestResourceId = highestId;
                    }

                    // This runs after the mutex is released and only after a successful caching
                    // pass.
                    ReliableChannelHelper.ExecuteInitializingDelegateVoid(this, GetChannel().SerializeResourceObjectStubs, true, this);

                }
                catch (TargetInvocationException ex)
                {
                    // Callers see the inner exception rather than the reflection wrapper. A
                    // wrapper without an inner exception is rethrown as is.
                    if (ex.InnerException != null)
                    {
                        // The inner exception is logged before it is rethrown.
                        Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex.InnerException);
                        throw ex.InnerException;
                    }
                    Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                    // A wrapper without an inner exception is logged and then rethrown as is.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged as a warning and rethrown unchanged.
                    Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                    throw;
                }
                finally
                {
                    // This runs even after a failure or a nested early exit inside the try, so no
                    // stale session is left for deserialization.
                    InitializingSessionForDeserialization = null;
                }
            }
        }


        /// <summary>
        /// Throw exception if this session object has been disposed.
        /// </summary>
        internal void CheckDisposed()
        {
            // Every public entry point calls this first. Once disposed, a session only throws and
            // does no server traffic.
            if (_bDisposed)
                throw new ObjectDisposedException("Session");
        }

        /// <summary>
        /// This writes the identity, folder and object caches into one XML file. When
        /// dumpStaticObjectsAsWell is set, the static caches go to the _S and _NS companion files.
        /// When appendTimeAndSessionId is set, the process name, local time and SessionId are added
        /// to the file name.
        /// </summary>
        internal DumpProxyCacheResult DumpProxyCacheInternal(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
        {
            // returnvalue of this fct
            DumpProxyCacheResult result = new DumpProxyCacheResult() { Succeeded = true, FilePath = filePath };

            // This limit is compared against the composed file name only; the folder is joined
            // afterwards at Path.Combine.
            const int maxFilePathLength = 260;

            // All three streams start as null, so the finally closes only the ones that were
            // opened.
            Stream streamValues = null;
            Stream streamStatic = null;
            Stream streamStaticNS = null;
            // The companion paths stay null unless a folder is resolved.
            string sTmpFilePathStatics = null;
            string sTmpFilePathNonStatic = null;

            // The caller's original path is logged before any renaming.
            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) starting...", filePath, appendTimeAndSessionId);

            // for generating new filenames
            string sTmpFileName = Path.GetFileNameWithoutExtension(filePath);
            // The extension is kept separately so that it stays at the end of every generated
            // name.
            string sExt = Path.GetExtension(filePath);
            // The folder is null for a root or empty path, which skips writing.
            string sFolder = Path.GetDirectoryName(filePath);

            try
            {
                // Renaming applies only when requested; otherwise the given path is used as is.
                if (appendTimeAndSessionId)
                {
                    DateTime dtNow = DateTime.Now;
                    // Path.GetDirectoryName returns null for a root path, and then no name is
                    // generated here. The block at the next sFolder check is also skipped, so no
                    // file is written and the result keeps Succeeded = true.
                    if (sFolder != null)
                    {
                        // The process name is the first part dropped when the name grows too long.
                        string processName = Process.GetCurrentProcess().ProcessName;
                        // so far:
                        string sTemp = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}{9}", sTmpFileName, processName, dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, SessionId, sExt);
                        // is too long?
                        if (sTemp.Length >= maxFilePathLength)
                        {
                            // iDiff is how far the composed name exceeds the limit. For example, a
                            // length of 300 gives iDiff 40. With a 20-character process name, 300
                            // - 20 = 280 is still over 260, so the SessionId cut below applies.
                            int iDiff = sTemp.Length - maxFilePathLength;
                            // removing the process name is sufficient
                            if ((sTemp.Length - processName.Length) <= maxFilePathLength)
                            {
                                sTemp = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", sTmpFileName, dtNow.Year, dtNow.Month,
                                                      dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, SessionId, sExt);
                            }
                            else
                            {
                                // still to long?
                                int iDiffTempToExpected = iDiff - processName.Length;
                                // iDiffTempToExpected is the overflow left after dropping the
                                // process name. In the example above it is 40 - 20 = 20, and
                                // SessionId keeps its first 36 - 20 = 16 characters. Substring
                                // requires SessionId to be at least 36 - iDiffTempToExpected
                                // characters long.
                                if (iDiffTempToExpected <= 36)
                                {
                                    // cut sessonId to fit
                                    sTemp = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", sTmpFileName, dtNow.Year,
                                                          dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, SessionId.Substring(0, 36 - iDiffTempToExpected), sExt);
                                }
                                else
                                {
                                    // remove file name and processName
                                    sTemp = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}{7}",
                                                          dtNow.Year, dtNow.Month,
                                                          dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, SessionId, sExt);
                                }
                            }
                        }
                        // The shortened or extended name is joined with the original folder.
                        filePath = Path.Combine(sFolder, sTemp);
                    }
                    Logger.DoLog("DumpProxyCacheInternal() file is now: {0}", filePath);
                }

                // No folder means no file is written at all.
                if (sFolder != null)
                {
                    // The possibly renamed path is reported back, so callers learn the file that
                    // was actually written.
                    result.FilePath = filePath;
                    // The base name is recomputed from the final path, so the companion files
                    // follow any rename.
                    sTmpFileName = Path.GetFileNameWithoutExtension(filePath);

                    // The companion files are derived from the final name, after any shortening.
                    // For example, dump.xml gives dump_S.xml and dump_NS.xml in the same folder.
                    sTmpFilePathStatics = Path.Combine(sFolder, sTmpFileName + "_S" + sExt);
                    sTmpFilePathNonStatic = Path.Combine(sFolder, sTmpFileName + "_NS" + sExt);

                    // FileMode.Create overwrites any existing file of the same name.
                    streamValues = new FileStream(filePath, FileMode.Create);
                    TextWriter twValue = new StreamWriter(streamValues);
                    // This is the XML declaration for the UTF-8 stream written below.
                    twValue.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    // The header carries the session settings plus the time the last packet was
                    // received.
                    twValue.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" " +
                        "IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" " +
                        "ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" " +
                        "ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" " +
                        "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" LastUpdateReceived=\"{17}\" DateTime=\"{18}\" >",
                                        AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive,
                                        MarshalEventsToSessionCreatorThread, MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion,
                                        OibSiplaceProProxyVersion, RetryFrequency, ServerName, SessionId, SPIVersion,
                                        TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, TransactionNotificationService.LastPacketReceived, DateTime.Now);
                    // Flush is required before the raw stream is handed to the caches.
                    // StreamWriter buffers, so without it the header would land after the cache
                    // content in the file.
                    twValue.Flush();

                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting IdentityCache contents...", filePath, appendTimeAndSessionId);
                    // The identity cache content goes first, right after the header.
                    IdentityCache.DumpCache(streamValues);
                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting FolderCache contents...", filePath, appendTimeAndSessionId);
                    FolderCache.DumpCache(streamValues);
                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting ObjectCache contents...", filePath, appendTimeAndSessionId);
                    // The server objects are written last, before the closing tag is added.
                    ObjectCache.DumpServerObjectsCache(streamValues);
                    // A fresh writer appends the closing tag after the bytes the caches wrote
                    // directly to the stream. StreamWriter(Stream) defaults to UTF-8 without a
                    // byte order mark, so no BOM is inserted in the middle of the file.
                    twValue = new StreamWriter(streamValues);
                    twValue.WriteLine("</OIB_SPI_Proxy_Dump>");
                    // This flush writes the closing tag before the stream is closed.
                    twValue.Flush();
                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", filePath, appendTimeAndSessionId);

                    // The static object cache goes to the _S file, with the same header as the
                    // main dump but without LastUpdateReceived.
                    if (dumpStaticObjectsAsWell)
                    {
                        // FileMode.Create overwrites an earlier _S file of the same name.
                        streamStatic = new FileStream(sTmpFilePathStatics, FileMode.Create);
                        TextWriter twStatic = new StreamWriter(streamStatic);
                        twStatic.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                        twStatic.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" " +
                            "IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" " +
                            "ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" " +
                            "ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" " +
                            "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
                                          AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive,
                                          MarshalEventsToSessionCreatorThread, MaxNumberOfRetryAttempts, ModelVersion,
                                          OibSiplaceProAdapterVersion,
                                          OibSiplaceProProxyVersion, RetryFrequency, ServerName, SessionId, SPIVersion,
                                          TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
                        twStatic.Flush();
                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticObjectCache contents...", sTmpFilePathStatics, appendTimeAndSessionId);
                        // The static cache writes directly to the stream after the flushed header.
                        ObjectCache.DumpStaticObjectCache(streamStatic);
                        twStatic = new StreamWriter(streamStatic);
                        twStatic.WriteLine("</OIB_SPI_Proxy_Dump>");
                        // This flush writes the closing tag of the _S file.
                        twStatic.Flush();
                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", sTmpFilePathStatics, appendTimeAndSessionId);
                    }

                    // This runs under the same flag as the block above; the non-server static
                    // objects go to the _NS file.
                    if (dumpStaticObjectsAsWell)
                    {
                        // FileMode.Create overwrites an earlier _NS file of the same name.
                        streamStaticNS = new FileStream(sTmpFilePathNonStatic, FileMode.Create);
                        TextWriter twStaticNS = new StreamWriter(streamStaticNS);
                        twStaticNS.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                        twStaticNS.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" " +
                            "IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" " +
                            "ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" " +
                            "ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" " +
                            "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
                                          AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive,
                                          MarshalEventsToSessionCreatorThread, MaxNumberOfRetryAttempts, ModelVersion,
                                          OibSiplaceProAdapterVersion,
                                          OibSiplaceProProxyVersion, RetryFrequency, ServerName, SessionId, SPIVersion,
                                          TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
                        twStaticNS.Flush();
                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticNonServers contents...", sTmpFilePathNonStatic, appendTimeAndSessionId);
                        // The non-server static objects are written directly after the flushed
                        // header.
                        ObjectCache.DumpStaticNonServers(streamStaticNS);
                        twStaticNS = new StreamWriter(streamStaticNS);
                        twStaticNS.WriteLine("</OIB_SPI_Proxy_Dump>");
                        // This flush writes the closing tag of the _NS file.
                        twStaticNS.Flush();
                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", sTmpFilePathNonStatic, appendTimeAndSessionId);
                    }

                    // Appending this logs the full session description, produced by ToString, with
                    // the success message.
                    Logger.DoLog(Logger.LogLevel.Info, "DumpProxyCacheInternal() successfully dumped to file '{0}'. {1}", filePath, this);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the result, never thrown, so callers must check
                // Succeeded and Exception.
                result.Succeeded = false;
                result.Exception = ex;
                // The exception is kept in the result and logged at warning level.
                Logger.DoLog(Logger.LogLevel.Warn, "DumpProxyCacheInternal({0}, {1}) got exception: {2}", filePath, appendTimeAndSessionId, ex);
            }
            finally
            {
                // Each stream is closed in its own try, so a failure closing one does not leave
                // the others open. Closing the stream also flushes it and releases the file. The
                // StreamWriters are never disposed separately.
                if (streamValues != null)
                {
                    try
                    {
                        // Closing the stream flushes any remaining bytes of the main dump.
                        streamValues.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing stream!", Logger.LogLevel.Error,
                            ex);
                    }
                }

                if (streamStatic != null)
                {
                    try
                    {
                        // A failure closing the _S file is logged only.
                        streamStatic.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStatic stream!",
                            Logger.LogLevel.Error, ex);
                    }
                }

                if (streamStaticNS != null)
                {
                    try
                    {
                        // A failure closing the _NS file is logged only.
                        streamStaticNS.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStaticNS stream!",
                            Logger.LogLevel.Error, ex);
                    }
                }

                // set default access rights on the dump files
                SidTranslator.SetDefaultAccesRightsForFile(filePath);
                // These paths stay null when no folder was resolved, and the companion files exist
                // only when dumpStaticObjectsAsWell was set.
                SidTranslator.SetDefaultAccesRightsForFile(sTmpFilePathStatics);
                // This path is null unless a folder was resolved.
                SidTranslator.SetDefaultAccesRightsForFile(sTmpFilePathNonStatic);
            }
            // The final path and the result are logged on both success and failure.
            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);
            // The result describes the outcome of the main file and both companion files.
            return result;
        }

        /// <summary>
        /// This only schedules the event and returns at once; handlers run later on their own
        /// thread.
        /// </summary>
        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                // The full session description is logged with the reason for the reconnect.
                Logger.DoLog(Logger.LogLevel.Info, "FireServiceReconnectEvent: {0}. {1}", strComment, this);
                // The event is raised on a separate background thread, so handlers do not block
                // the calling thread and do not keep the process alive on exit.
                var t = new Thread(FireServiceReconnect) { IsBackground = true };
                // The log4net context parameters are captured on the calling thread and passed to
                // the new thread, so its log entries keep the caller's context.
                ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                // The comment and the log context travel together as one object array.
                t.Start(new object[] { strComment, parameters });
            }
            catch (Exception ex)
            {
                // A failure to start the thread is logged and not rethrown, so callers on the
                // connection path are not interrupted.
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This only schedules the event and returns at once; handlers run later on their own
        /// thread.
        /// </summary>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                // The full session description is logged with the reason the service is
                // unreachable.
                Logger.DoLog(Logger.LogLevel.Info, "FireServiceUnreachableEvent: {0}. {1}", strComment, this);
                // This follows the same pattern as FireServiceReconnectEvent: a background thread,
                // with the caller's log context passed as the second array element.
                var t = new Thread(FireServiceUnreachable) { IsBackground = true };
                ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                // The comment and the log context travel together as one object array.
                t.Start(new object[] { strComment, parameters });
            }
            catch (Exception ex)
            {
                // A failure to start the thread is logged only, so callers continue.
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion
    }
}
