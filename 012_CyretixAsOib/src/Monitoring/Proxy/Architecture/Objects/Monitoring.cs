/*
 * Wraps a channel to the monitoring service in a client object that forwards queries for pass
 * modes, active and last-downloaded recipes, track entries, line configuration and the adapter
 * time zone through EndpointCache under a per-instance id, and turns the returned contracts into
 * business objects. A timer polls the service's connection state and raises ConnectionStateChanged
 * when the proxy-to-service, service-to-application or service-to-core link flips; each
 * constructor starts it with a direct first call. The last known link states live in three
 * nullable fields guarded by one lock. Recipes, stations and track entries are kept in a nested
 * ObjectCache keyed by id, whose own timer prunes entries not accessed recently. Disposal stops
 * the poll timer, empties the cache, releases the channels for the instance id and removes the
 * instance from MonitoringManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Data;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Globals = Cyretix.As.Oib.Monitoring.Proxy.Globals;
using DC = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Connected Objects represent an opened connection for
    /// calls into the Monitoring Service
    /// </summary>
    public class Monitoring : ProxyObjectBase<Contracts.Service.ISiplaceMonitoring>
    {
        #region Public Properties
        /// <summary>
        /// Polls the service once and compares each reported link with the last state stored on
        /// this instance, marking a change only on a flip. The lock stops a timer tick and a direct
        /// caller from interleaving reads and writes of the three stored states. Any exception,
        /// whether from GetProxy, the call or reading the response, counts as the proxy-to-service
        /// link being down. The service-side fields then stay as the new details object has them,
        /// since the response is never read.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            lock (_connectionCheckLock)
            {
                ConnectionStateDetails connectionState = new ConnectionStateDetails();

                // Stays null when the call throws; the timestamp copies below test it, so a failed
                // call never dereferences it.
                CheckConnectionStateResponse iConnect = null;
                try
                {
                    var client = GetProxy();
                    iConnect = EndpointCache.DoReliableCallFactory(_instanceId,
                        new EndpointCache.RMDel<CheckConnectionStateResponse, CheckConnectionStateRequest>(client.CheckConnectionState),
                        new CheckConnectionStateRequest() { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState },
                        Factory);

                    // Reaching here means the round trip succeeded, so the proxy-to-service link
                    // is taken as up whatever the two service-side flags say.
                    connectionState.CurrentlyConnectedServiceToApplication = iConnect.IsAdapterConnectedToMon;
                    connectionState.CurrentlyConnectedServiceToCore = iConnect.IsAdapterConnectedToCore;
                    connectionState.CurrentlyConnectedProxyToService = true;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "GetProxy().CheckConnectionState(): {0} returned exception: {1}", this, ex);
                    connectionState.CurrentlyConnectedProxyToService = false;
                }

                // check if we need to fire Proxy / Service connection status

                if (!connectionState.CurrentlyConnectedProxyToService.Value)
                {
                    // An unknown previous state counts as connected here, so the very first failed
                    // check reports Disconnected while the very first successful check reports no
                    // change. Example: stored true, call throws, Disconnected is set with the
                    // local UTC time; next tick also throws, stored is now false, no change is
                    // set.
                    if (!_currentStateProxyToService.HasValue || _currentStateProxyToService.Value)
                    {
                        connectionState.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        // The proxy link change is stamped with this machine's clock; the
                        // service-side changes below use the times the service returns in its
                        // response.
                        connectionState.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else if (_currentStateProxyToService.HasValue && !_currentStateProxyToService.Value)
                {
                    // Connected is reported only when the stored state is known to be false, so a
                    // null stored state, as before the first check, never produces a Connected
                    // change.
                    connectionState.StateChangeProxyToService = ConnectionStateChange.Connected;
                    connectionState.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                }

                // Stored after the comparison so the next poll compares against this result;
                // CurrentStateProxyToService reads this same field.
                _currentStateProxyToService = connectionState.CurrentlyConnectedProxyToService;


                // check if we need to fire Service / Adapter connection status
                if (connectionState.CurrentlyConnectedServiceToApplication != null)
                {
                    // Same transition rules as the proxy link, but applied only when the details
                    // carry a value. Without one the stored state is untouched, so a failed poll
                    // does not reset it and the next successful poll compares against the value
                    // from before the failure.
                    if (!connectionState.CurrentlyConnectedServiceToApplication.Value)
                    {
                        if (!_currentStateServiceToApplication.HasValue || _currentStateServiceToApplication.Value)
                        {
                            connectionState.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            // The detection time comes from the service's response rather than
                            // this machine's clock; with no response the change is still flagged
                            // but left without a time.
                            if (iConnect != null)
                                connectionState.StateChangeServiceToApplicationDetectedUTC = iConnect.AdapterToMonStateChangeDetected;
                        }
                    }
                    else if (_currentStateServiceToApplication != null && !_currentStateServiceToApplication.Value)
                    {
                        connectionState.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                        if (iConnect != null)
                            connectionState.StateChangeServiceToApplicationDetectedUTC = iConnect.AdapterToMonStateChangeDetected;
                    }

                    // Updated only inside the null check, so an absent value never overwrites the
                    // last known state.
                    _currentStateServiceToApplication = connectionState.CurrentlyConnectedServiceToApplication;
                }

                // The caller's forceUpdateCoreConnectionState went to the service in the request
                // above; this block interprets the core flag and core change time that came back,
                // with the same rules as the application link.
                if (connectionState.CurrentlyConnectedServiceToCore != null)
                {
                    if (!connectionState.CurrentlyConnectedServiceToCore.Value)
                    {
                        if (!_currentStateServiceToCore.HasValue || _currentStateServiceToCore.Value)
                        {
                            connectionState.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (iConnect != null)
                                connectionState.StateChangeServiceToCoreDetectedUTC = iConnect.AdapterToCoreStateChangeDetected;
                        }
                    }
                    // ReSharper disable once RedundantCheckBeforeAssignment
                    else if (_currentStateServiceToCore != null && !_currentStateServiceToCore.Value)
                    {
                        connectionState.StateChangeServiceToCore = ConnectionStateChange.Connected;
                        if (iConnect != null)
                            connectionState.StateChangeServiceToCoreDetectedUTC = iConnect.AdapterToCoreStateChangeDetected;
                    }

                    _currentStateServiceToCore = connectionState.CurrentlyConnectedServiceToCore;
                }

                // One object carries both the current flags and any detected changes; the timer
                // handler decides from its ShouldFireEvent whether to raise
                // ConnectionStateChanged.
                return connectionState;
            }
        }

        /// <summary>
        /// Last application-link state seen by a connection check; null until the service has
        /// reported one. Written only by GetConnectionStateDetails under its lock, read here
        /// without it.
        /// </summary>
        public Boolean? CurrentStateServiceToApplication
        {
            get { return _currentStateServiceToApplication; }
            private set { _currentStateServiceToApplication = value; }
        }

        /// <summary>
        /// Last core-link state, with the same lifetime and null meaning as the application state.
        /// </summary>
        public Boolean? CurrentStateServiceToCore
        {
            get { return _currentStateServiceToCore; }
            private set { _currentStateServiceToCore = value; }
        }

        /// <summary>
        /// Last proxy-to-service state: null before the first check, then true after a successful
        /// call and false after a failed one.
        /// </summary>
        public Boolean? CurrentStateProxyToService
        {
            get { return _currentStateProxyToService; }
            private set { _currentStateProxyToService = value; }
        }


        /// <summary>
        /// Host name returned by the service's GetHostName during construction; it is also the key
        /// passed to MonitoringManager.AddInstance.
        /// </summary>
        public String MachineName { get => _machineName; private set => _machineName = value; }

        /// <summary>
        /// Gets and Sets the timer interval for the connection state timer
        /// The default value is 60000 (1 Minute)
        /// Minimum value is 1 second (1000), maximum value is 1 hour (3600000)
        /// In app.config set: Cyretix.As.Oib.Monitoring.Proxy.CheckConnectionStateFrequency
        /// </summary>
        public static int CheckConnectionStateFrequency
        {
            // Reads the application setting on first use, with zero marking it as not yet read,
            // and clamps it into range. Example: a setting of 500 becomes 1000 and 7200000 becomes
            // 3600000. The value is copied into an instance's timer only in its constructor, so a
            // later change affects only instances created afterwards.
            get
            {
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.CheckConnectionStateFrequency", 60000);
                    if (s_checkAliveFrequency < 1000)
                        s_checkAliveFrequency = 1000;
                    else if (s_checkAliveFrequency > 3600000)
                        s_checkAliveFrequency = 3600000;
                }

                return s_checkAliveFrequency;
            }
            set
            {
                // Unlike the lazy read, which clamps, an explicit out-of-range assignment is
                // rejected with an exception and the previous value stays.
                if (value >= 1000 && value <= 3600000)
                    s_checkAliveFrequency = value;
                else
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
            }
        }

        /// <summary>
        /// Gets the list of available error strings on the machine running this monitoring service instance in the monitoring service resource dll
        /// </summary>
        public IDictionary<int, String> MachineErrorStrings
        {
            // Copies the given entries into a new sorted dictionary instead of keeping the
            // caller's instance.
            private set { _machineErrorStrings = new SortedDictionary<int, String>(value); }
            get
            {
                // Built once per instance; an empty result is still non-null, so a failed or empty
                // load is never retried.
                if (_machineErrorStrings == null)
                {
                    // Define value
                    _machineErrorStrings = new SortedDictionary<int, string>();

                    // Loop through items
                    try
                    {
                        // Loaded for the UI culture current at first access; a later culture
                        // change does not rebuild the cached dictionary.
                        foreach (DictionaryEntry resource in Globals.Strings.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true))
                        {
                            String key = resource.Key as String;
                            String value = resource.Value as String;

                            // Only keys made of E followed by an integer are taken, keyed by that
                            // integer: E1234 becomes 1234, while EX12 or a non-string value is
                            // skipped. Two keys that parse to the same number make Add throw,
                            // which ends the loop through the catch below and keeps the entries
                            // gathered so far.
                            if (key != null && key.StartsWith("E") && Int32.TryParse(key.Substring(1), out int iKey) && value != null)
                            {
                                _machineErrorStrings.Add(iKey, value);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Loading errors are logged and swallowed, so the getter always returns a
                        // dictionary, possibly only partly filled.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "MachineErrorStrings getter got exception when parsing resources: " + ex);
                    }
                }

                return _machineErrorStrings;
            }
        }

        /// <summary>
        /// Gets the version of the Adapter software the monitoring service talks with
        /// </summary>
        public Version AdapterVersion { get; private set; }

        /// <summary>
        /// Gets the version of the Monitoring Service.
        /// </summary>
        public Version MonitoringServiceVersion { get; private set; }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Flag to indicate if the Monitoring Service Instance has an adapter connection licence.
        /// </summary>
        public Boolean HasAdapterLicense()
        {
            // Any failure, whether thrown by CheckDisposed or by the service call, is reported as
            // no licence instead of being thrown.
            try
            {
                CheckDisposed();
                return GetProxy().HasAdapterLicense();
            }
            catch
            {
                return false;
            }
        }

        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // Public overload that never forces a core-link refresh; only the timer path passes
            // the constructor's alwaysCheckCoreConnection choice.
            return GetConnectionStateDetails(false);
        }

        /// <summary>
        /// Fetches the whole line configuration, which also refills the station cache and updates
        /// AdapterVersion and MonitoringServiceVersion; errors are logged with this instance's
        /// state and rethrown.
        /// </summary>
        public Proxy.Business.Objects.Configuration GetConfiguration()
        {
            Logger.DoLog("Starting GetConfiguration()");
            try
            {
                return GetConfigurationInternal();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetConfiguration(): Got exception {0}", ex, ToString());
                throw;
            }
        }

        /// <summary>
        /// Kept only for callers that still reference it; it logs and does nothing.
        /// </summary>
        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Start!")]
        public void Start()
        {
            Logger.DoLog("Starting Start()");
        }

        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Stop!")]
        public void Stop()
        {
            Logger.DoLog("Starting Stop()");
        }

        /// <summary>
        /// Does nothing apart from logging; the arguments are not sent anywhere.
        /// </summary>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public void StartPickupObservation(String stationFullPath, TimeSpan timsSpan, Guid sessionId)
        {
            Logger.DoLog("Starting StartPickupObservation(" + stationFullPath + "," + timsSpan + "," + sessionId + ")");
        }

        /// <summary>
        /// Returns a fresh, empty observation data object without contacting the service.
        /// </summary>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public PickupObservationData StopPickupObservation(Guid sessionId)
        {
            Logger.DoLog("Starting Monitoring.StopPickupObservation(" + sessionId + ")");
            var retVal = new PickupObservationData();
            return retVal;
        }

        /// <summary>
        /// Wraps the service's result directly; unlike GetActiveRecipesForStation, a null result is
        /// handed to the PassmodeCollection constructor instead of being returned as null.
        /// </summary>
        public PassmodeCollection GetPassmodeForStation(String stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForStation(" + stationFullPath + ")");
            try
            {
                var client = GetProxy();
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.PassmodeCollection, string>(client.GetPassmodeForStation),
                    stationFullPath,
                    Factory));
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                throw;
            }
        }

        /// <summary>
        /// Each returned collection is wrapped in a business PassmodeCollection in order; a null
        /// array from the service yields an empty array, never null.
        /// </summary>
        public PassmodeCollection[] GetPassmodeForLine(String strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForLine(" + strLineFullPath + ")");
            try
            {
                var client = GetProxy();
                var tmpPassmodeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.PassmodeCollection[], string>(client.GetPassmodeForLine),
                    strLineFullPath,
                    Factory);

                var listPassmodeCol = new List<PassmodeCollection>();
                if (tmpPassmodeCol != null)
                {
                    listPassmodeCol.AddRange(tmpPassmodeCol.Select(dcPassmodeCollection => new PassmodeCollection(dcPassmodeCollection)));
                }
                return listPassmodeCol.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }

        /// <summary>
        /// A null result from the service is returned as null, not as an empty collection, so
        /// callers must check for it.
        /// </summary>
        public RecipeCollection GetActiveRecipesForStation(string stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForStation(" + stationFullPath + ")");
            try
            {
                var client = GetProxy();
                var tmpRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.RecipeCollection, string>(client.GetActiveRecipesForStation),
                    stationFullPath,
                    Factory);

                if (tmpRecipeCol == null)
                {
                    return null;
                }

                return new RecipeCollection(tmpRecipeCol);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                throw;
            }
        }

        /// <summary>
        /// Same shape as GetPassmodeForLine: a null from the service becomes an empty array and
        /// each element is wrapped in order.
        /// </summary>
        public RecipeCollection[] GetActiveRecipesForLine(string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForLine(" + strLineFullPath + ")");
            try
            {
                var listRecipeCol = new List<RecipeCollection>();
                var client = GetProxy();
                var tmpRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.RecipeCollection[], string>(client.GetActiveRecipesForLine),
                    strLineFullPath,
                    Factory);

                if (tmpRecipeCol != null)
                {
                    listRecipeCol.AddRange(tmpRecipeCol.Select(dcRecipeCollection => new RecipeCollection(dcRecipeCollection)));
                }
                return listRecipeCol.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }

        /// <summary>
        /// Convert a server time object to an local time with correct time zone.
        /// </summary>
        /// <param name="serverTime">The server time you would like to convert to local proxy time.</param>
        /// <returns>Returns converted server time to local proxy time. Local proxy computer time zone will be used.</returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToLocalProxyTime({0})", serverTime);

            DateTime returnTime;
            try
            {
                // The adapter zone is fetched once per instance and shared by ToLocalProxyTime and
                // ToUtcTime; once set it is never fetched again, so a zone change on the adapter
                // is seen only by a new instance.
                if (_adapterTimeZone == null)
                {
                    var client = GetProxy();
                    // The service's string is parsed with TimeZoneInfo.FromSerializedString; a
                    // parse failure lands in the catch and is rethrown.
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId,
                        new EndpointCache.RMDel<string>(client.GetAdapterTimeZone),
                        Factory));
                }

                // The ticks are rewrapped as Unspecified, so the input's Kind is ignored and the
                // value is read as wall time in the adapter zone. Example: adapter at UTC+2, proxy
                // at UTC+1, 12:00 in gives 11:00 out. A time inside the adapter zone's skipped
                // daylight-saving hour makes ConvertTime throw, which is logged and rethrown.
                returnTime = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);

                Logger.DoLog("Monitoring:ToLocalProxyTime() returning " + returnTime);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToLocalProxyTime({2}): Got exception {0}", ex, ToString(), serverTime);
                throw;
            }
            return returnTime;
        }

        /// <summary>
        /// Convert a server time object to an UTC time.
        /// </summary>
        /// <param name="serverTime">The server time you would like to convert to the adapter specifiy UTC time.</param>
        /// <returns>Returns converted server time as UTC time.</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToUtcTime({0})", serverTime);

            DateTime returnTime;
            try
            {
                if (_adapterTimeZone == null)
                {
                    var client = GetProxy();
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId,
                        new EndpointCache.RMDel<string>(client.GetAdapterTimeZone),
                        Factory));
                }

                // Converts to proxy local time first and then from local to UTC, so the result is
                // the adapter wall time minus the adapter's offset. Example: adapter at UTC+2,
                // 12:00 in gives 10:00 UTC for times that are unambiguous in both zones.
                returnTime = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));

                Logger.DoLog("Monitoring:ToUtcTime() returning " + returnTime);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToUtcTime({2}): Got exception {0}", ex, ToString(), serverTime);
                throw;
            }
            return returnTime;
        }

        [Obsolete("Please use new method GetTrackEntryLong() instead.")]
        public TrackEntry GetTrackEntry(int nTrackEntryId)
        {
            Logger.DoLog("Starting Monitoring.GetTrackEntry(" + nTrackEntryId + ")");
            try
            {
                // The int id widens to long for the shared cached lookup. Unknown ids and service
                // errors come back as null because GetTrackEntryInternal swallows them, so this
                // catch sees only other failures.
                return GetTrackEntryInternal(nTrackEntryId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntry({2}): Got exception {0}", ex, ToString(), nTrackEntryId);
                throw;
            }
        }

        public TrackEntry GetTrackEntryLong(long trackEntryId)
        {
            Logger.DoLog("Starting Monitoring.GetTrackEntryLong(" + trackEntryId + ")");
            try
            {
                return GetTrackEntryInternal(trackEntryId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntryLong({2}): Got exception {0}", ex, ToString(), trackEntryId);
                throw;
            }
        }

        [Obsolete("Please use new method GetTrackIdEntriesLong() instead.")]
        public List<TrackEntry> GetTrackIdEntries(List<Int32> trackEntryIds)
        {
            Logger.DoLog("Starting Monitoring.GetTrackIdEntries(" + trackEntryIds.Log() + ")");
            try
            {
                var returnList = new List<TrackEntry>();
                // A null id list returns an empty list; ids that resolve to null are dropped, so
                // the result can be shorter than the input and positions need not line up with the
                // ids.
                if (trackEntryIds != null)
                {
                    foreach (var iTrackEntryId in trackEntryIds)
                    {
                        var trackEntry = GetTrackEntryInternal(iTrackEntryId);
                        if (trackEntry != null)
                        {
                            returnList.Add(trackEntry);
                        }
                    }
                }
                return returnList;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntries({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                throw;
            }
        }

        public List<TrackEntry> GetTrackIdEntriesLong(List<Int64> trackEntryIds)
        {
            Logger.DoLog("Starting Monitoring.GetTrackIdEntriesLong(" + trackEntryIds.Log() + ")");
            try
            {
                var returnList = new List<TrackEntry>();
                // Same filtering as the int version: null input gives an empty list, each id is
                // resolved in order through the cache or one service call, and unresolved ids are
                // dropped.
                if (trackEntryIds != null)
                {
                    // use method group
                    returnList.AddRange(trackEntryIds.Select(GetTrackEntryInternal).Where(trackEntry => trackEntry != null));
                }
                return returnList;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntriesLong({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                throw;
            }
        }

        /// <summary>
        /// A null from the service becomes an empty array; each element is wrapped in a
        /// DownloadRecipe.
        /// </summary>
        public DownloadRecipe[] GetLastDownloadRecipesForStation(string strStationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForStation(" + strStationFullPath + ")");
            try
            {
                List<DownloadRecipe> downloadRecipeList = new List<DownloadRecipe>();
                var client = GetProxy();

                var tmpDownloadRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.DownloadRecipe[], string>(client.GetLastDownloadRecipesForStation),
                    strStationFullPath,
                    Factory);

                if (tmpDownloadRecipeCol != null)
                {
                    downloadRecipeList.AddRange(tmpDownloadRecipeCol.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }

                return downloadRecipeList.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForStation({2}): Got exception {0}", ex, ToString(), strStationFullPath);
                throw;
            }
        }

        /// <summary>
        /// Line-level form of the station lookup, with the same null handling and wrapping.
        /// </summary>
        public DownloadRecipe[] GetLastDownloadRecipesForLine(string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForLine(" + strLineFullPath + ")");
            try
            {
                List<DownloadRecipe> downloadRecipeList = new List<DownloadRecipe>();
                var client = GetProxy();
                var tmpDownloadRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.DownloadRecipe[], string>(client.GetLastDownloadRecipesForLine),
                    strLineFullPath,
                    Factory);

                if (tmpDownloadRecipeCol != null)
                {
                    downloadRecipeList.AddRange(tmpDownloadRecipeCol.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }

                return downloadRecipeList.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }

        /// <summary>
        /// (Re)sets the cache. All cached monitoring objects will be thrown away by the client.
        /// You should do this once an hour, if your proxy stays up more than once a day.
        /// from then you might want to do it per shift
        /// </summary>
        /// <remarks>Call this method on InitializationCompleted events of downtimes and overall
        /// equipment effectivenesses. Initialization means that all additional meta data have
        /// been sent when the event is called.</remarks>
        public void ClearObjectCache()
        {
            Logger.DoLog("Starting Monitoring.ClearObjectCache()");
            try
            {
                // Drops every cached recipe, station and track entry at once, ignoring the
                // last-access times and count threshold the periodic cleanup uses; later lookups
                // fetch from the service again. Failures are logged, not thrown.
                _cache.Clear();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ClearObjectCache(): Got exception {0}", ex, ToString());
            }
        }

        public override String ToString()
        {
            // Builds the diagnostic text embedded in many log messages of this class; formatting
            // failures are swallowed and whatever was appended so far is returned.
            var ret = new System.Text.StringBuilder();
            try
            {
                ret.Append("[Monitoring]: ");
                ret.AppendFormatSafe("MachineName: {0}, ", _machineName);
                ret.AppendFormatSafe("AdapterTimeZone: {0}", _adapterTimeZone);
                ret.AppendFormatSafe("AdapterVersion: {0}", AdapterVersion);
                ret.AppendFormatSafe("MonitoringVersion: {0}", MonitoringServiceVersion);
                ret.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
                ret.AppendFormatSafe("CurrentStateServiceToApplication: {0}", _currentStateServiceToApplication);
                ret.AppendFormatSafe("CurrentStateServiceToCore: {0}", _currentStateServiceToCore);
                ret.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
            }
            catch (Exception)
            {
                // ignored
            }
            return ret.ToString();
        }

        /// <summary>
        /// Device-level pass mode lookup keyed by path and machine type; like the station form, the
        /// service result is wrapped without a null check.
        /// </summary>
        public PassmodeCollection GetPassmodeForDevice(String deviceFullPath, Int32 machineType)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var client = GetProxy();
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.PassmodeCollection, string, int>(client.GetPassmodeForDevice),
                    deviceFullPath,
                    machineType,
                    Factory));
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }

        /// <summary>
        /// Returns null when the service has no recipe collection for the device, matching
        /// GetActiveRecipesForStation.
        /// </summary>
        public RecipeCollection GetActiveRecipesForDevice(String deviceFullPath, Int32 machineType)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var client = GetProxy();

                var tmpRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.RecipeCollection, string, int>(client.GetActiveRecipesForDevice),
                    deviceFullPath,
                    machineType,
                    Factory);

                if (tmpRecipeCol == null)
                {
                    return null;
                }

                return new RecipeCollection(tmpRecipeCol);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }

        /// <summary>
        /// Device form of the download-recipe lookup: a null from the service becomes an empty
        /// array.
        /// </summary>
        public DownloadRecipe[] GetLastDownloadRecipesForDevice(String deviceFullPath, Int32 machineType)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var downloadRecipeList = new List<DownloadRecipe>();
                var client = GetProxy();

                var tmpDownloadRecipeCol = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<DC.Monitoring.DownloadRecipe[], string, int>(client.GetLastDownloadRecipesForDevice),
                    deviceFullPath,
                    machineType,
                    Factory);

                if (tmpDownloadRecipeCol != null)
                {
                    downloadRecipeList.AddRange(tmpDownloadRecipeCol.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }

                return downloadRecipeList.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }
        #endregion Public Methods

        #region Disposal
        /// <summary>
        /// Destructor
        /// </summary>
        ~Monitoring()
        {
            // Turns off and unhooks the poll timer and empties the cache. Unlike DisposeThis it
            // does not dispose the timer, release channels or call
            // MonitoringManager.RemoveInstance. Every exception is swallowed because an exception
            // escaping a finalizer ends the process.
            try
            {
                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer = null;
                }
                _cache.Dispose();
            }
            catch
            {
                // Ignore exception; finalizer
            }
        }

        /// <summary>
        /// All cleanup is in DisposeThis.
        /// </summary>
        protected override void OnDispose()
        {
            DisposeThis();
        }

        /// <summary>
        /// Order matters: the poll timer is stopped and unhooked first so no new tick starts a
        /// connection check against channels released below. Then the cache and its cleanup timer
        /// go, then the channels registered under this instance id, and last the entry in
        /// MonitoringManager.
        /// </summary>
        private void DisposeThis()
        {
            // Takte timer-tick-activity out of the picture
            if (_checkConnectionStateTimer != null)
            {
                _checkConnectionStateTimer.Enabled = false;
                _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Dispose();
                _checkConnectionStateTimer = null;
            }

            // Redundancy-I.3.1.1
            _cache?.Dispose();

            // Redundancy-I.3.1.2
            EndpointCache.ReleaseAllChannels(_instanceId);

            // Redundancy-II
            MonitoringManager.RemoveInstance(this);
        }

        #endregion Disposal

        #region Private Properties
        /// <summary>
        /// Cached lifespan; null means it has not yet been read from ProxyEndpointHelper.
        /// </summary>
        private static TimeSpan? s_maxObjectCacheLifeSpan;
        /// <summary>
        /// How long an entry may go unaccessed before the periodic cleanup removes it. The setter
        /// clamps instead of throwing: ten days becomes seven and a negative span becomes zero.
        /// Zero makes the cleanup remove every entry once the count threshold is exceeded.
        /// </summary>
        public static TimeSpan MaxObjectCacheLifeSpan
        {
            get
            {
                if (s_maxObjectCacheLifeSpan == null)
                {
                    s_maxObjectCacheLifeSpan = ProxyEndpointHelper.MaxObjectCacheLifeSpan;
                }

                return s_maxObjectCacheLifeSpan.Value;
            }
            set
            {
                if (value > TimeSpan.FromDays(7))
                    s_maxObjectCacheLifeSpan = TimeSpan.FromDays(7);
                else if (value < TimeSpan.Zero)
                    s_maxObjectCacheLifeSpan = TimeSpan.Zero;
                else
                    s_maxObjectCacheLifeSpan = value;
            }
        }

        private static uint? s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
        /// <summary>
        /// Count a dictionary must exceed before the periodic cleanup prunes it at all, checked for
        /// each of the three dictionaries separately. Read lazily; the setter caps it, so 25000 is
        /// stored as 10000.
        /// </summary>
        public static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            get
            {
                if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan == null)
                    s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = ProxyEndpointHelper.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan;

                return s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.Value;
            }
            set { s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = value > 10000 ? 10000 : value; }
        }

        /// <summary>
        /// Interval of each cache's cleanup timer. It is read when that cache's timer is first
        /// created and clamped there to between one minute and seven days, so its default of zero
        /// means one minute. A change after a cache's timer exists does not affect that timer.
        /// </summary>
        public static TimeSpan ClearObjectCacheFrequency;

        #endregion Private Properties

        #region private Fields
        /// <summary>
        /// Poll interval in milliseconds; zero means the setting has not been read yet.
        /// </summary>
        private static int s_checkAliveFrequency;
        /// <summary>
        /// Shared counter for instance ids, incremented with Interlocked so concurrent constructors
        /// get distinct numbers.
        /// </summary>
        private static int s_currentInstanceId = 0;
        private const string MonIdent = "Monitoring";
        /// <summary>
        /// MonIdent plus the counter, for example Monitoring1 and Monitoring2; every EndpointCache
        /// call and the final channel release use it to find this instance's channels.
        /// </summary>
        private readonly string _instanceId;

        /// <summary>
        /// Per-instance cache created with the object, so two instances for the same host keep
        /// separate caches.
        /// </summary>
        private readonly ObjectCache _cache = new ObjectCache();
        /// <summary>
        /// Adapter zone fetched lazily and shared by ToLocalProxyTime and ToUtcTime.
        /// </summary>
        [NonSerialized] private TimeZoneInfo _adapterTimeZone;
        /// <summary>
        /// The three stored link states are written only inside the connection-check lock; the
        /// property getters, ToString and the timer's closing log line read them without it.
        /// </summary>
        private Boolean? _currentStateProxyToService;

        private Boolean? _currentStateServiceToApplication;
        private Boolean? _currentStateServiceToCore;

        /// <summary>
        /// Created stopped; it starts only when the constructor's direct first call to the elapsed
        /// handler re-enables it in its finally block.
        /// </summary>
        [NonSerialized] private Timer _checkConnectionStateTimer = new Timer();
        /// <summary>
        /// Serializes connection checks from the timer and from public callers.
        /// </summary>
        private readonly object _connectionCheckLock = new object();

        /// <summary>
        /// Set only by the internal constructor; when true each timer poll asks the service to
        /// force a core-connection update.
        /// </summary>
        private readonly bool _alwaysCheckCoreConnection;
        /// <summary>
        /// Built on first read of MachineErrorStrings; null means not built yet.
        /// </summary>
        [NonSerialized] private SortedDictionary<int, string> _machineErrorStrings;
        private String _machineName;

        #endregion private Fields

        #region Public Events
        /// <summary>
        /// Raised from the poll path, on a timer thread or, for the first check, on the
        /// constructing thread, only when the details' ShouldFireEvent is true; handler exceptions
        /// are logged and swallowed.
        /// </summary>
        public event ConnectionStateChangedEvent ConnectionStateChanged;
        #endregion Public Events

        #region Constructors

        /// <summary>
        /// This is the standard constructor without any parameters.
        /// Standard endpoints and standard endpoint configurations are used.
        /// NameType and Documentation of the first Endpoint in config is used.
        /// Monitoring EndpointType has be of contract ISiplaceMonitoring.
        /// All configuration is within .config file.
        /// </summary>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance() to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring()
        {
            // The id is assigned before anything else so the factory, every service call and the
            // log lines can refer to it.
            _instanceId = MonIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId);

            Logger.DoLog("Starting Monitoring() constructor {0}", _instanceId);

            try
            {
                Factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.ISiplaceMonitoring>(_instanceId, "*");
                Contracts.Service.ISiplaceMonitoring client = GetProxy();

                // The host name is fetched during construction, so an unreachable service makes
                // the constructor throw the logged exception instead of returning an instance.
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<string>(client.GetHostName),
                    Factory);

                // A duplicate host only produces a warning; the new instance is still built and
                // used, so two instances can talk to the same host.
                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring()): A duplicate Monitoring Class already exists: {0}", this);
                }

                // Hook first, then set the interval, then run one check synchronously: the
                // handler's finally block turns Enabled on, which is what starts periodic polling.
                // Handlers attached to ConnectionStateChanged after the constructor returns do not
                // see this first result.
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Monitoring(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This is the endpointConfigurationName contructor.
        /// EndpointType has to be of contract ISiplaceMonitoring.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint to use. To use standard config, pass null.</param>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance(string endpointConfigurationName) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(string endpointConfigurationName)
        {
            _instanceId = MonIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId);

            Logger.DoLog("Starting Monitoring(endpointConfigurationName={0}): {1}", endpointConfigurationName, _instanceId);

            try
            {
                // Same start-up sequence as the parameterless constructor, but the factory is
                // built from the named endpoint configuration.
                Factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.ISiplaceMonitoring>(_instanceId, endpointConfigurationName);
                Contracts.Service.ISiplaceMonitoring client = GetProxy();
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<string>(client.GetHostName),
                    Factory);

                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(string endpointConfigurationName={0}): A duplicate Monitoring Class already exists: {1}", endpointConfigurationName, this);
                }

                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}): Got exception: {1}", endpointConfigurationName, ex);
                throw;
            }
        }

        /// <summary>
        /// This is the endpointAddress/endpointType constructor.
        /// EndpointType has to be of contract ISiplaceMonitoring.
        /// </summary>
        /// <param name="endpointAddress">The endpoint to use</param>
        /// <param name="binding"></param>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(EndpointAddress endpointAddress, Binding binding)
            : this(endpointAddress, binding, false)
        {
        }

        /// <summary>
        /// The public address and binding constructor calls this with false;
        /// alwaysCheckCoreConnection is stored before any call, so the first timer check already
        /// uses it.
        /// </summary>
        internal Monitoring(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            _instanceId = MonIdent + System.Threading.Interlocked.Increment(ref s_currentInstanceId);

            Logger.DoLog("Starting MonitoringendpointAddress={0}, binding={1}, alwaysCheckCoreConnection={2}): {3}", endpointAddress, binding, alwaysCheckCoreConnection, _instanceId);

            try
            {
                _alwaysCheckCoreConnection = alwaysCheckCoreConnection;

                // EndpointHelper rewrites a localhost address; the log line appears only when the
                // returned address differs from the given one.
                var replacedEndpointAddress = EndpointHelper.ReplaceLocalhost(endpointAddress);
                if (replacedEndpointAddress != endpointAddress)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Replaced endpointAddress localhost identifier, it is now: '{0}'", replacedEndpointAddress);
                }

                // Unlike the config-based constructors, the factory is built directly from the
                // caller's binding and address, and EndpointHelper adds its behavior to the
                // endpoint before GetProxy is called.
                Factory = new ChannelFactory<Contracts.Service.ISiplaceMonitoring>(binding, replacedEndpointAddress);
                EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
                Contracts.Service.ISiplaceMonitoring client = GetProxy();
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId,
                    new EndpointCache.RMDel<string>(client.GetHostName),
                    Factory);

                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(EndpointAddress endpointAddress={0}, Binding binding={1}, bool alwaysCheckCoreConnection={2})): A duplicate Monitoring Class already exists: {3}", endpointAddress?.Uri, binding, alwaysCheckCoreConnection, this);
                }

                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}, {1}, {2}): Got exception: ", ex, endpointAddress, binding, alwaysCheckCoreConnection);
                throw;
            }
        }
        #endregion Constructors
        #region FriendlyMethods
        /// <summary>
        /// Asks the service for all line configurations, passing an empty string, and builds the
        /// Configuration from them. Every station in the result goes into the station cache, which
        /// is how GetStation(int) fills a cache miss. A null reply returns null without touching
        /// the cache or the versions.
        /// </summary>
        internal Proxy.Business.Objects.Configuration GetConfigurationInternal()
        {
            var client = GetProxy();

            var dcLineCollection = EndpointCache.DoReliableCallFactory(_instanceId, new EndpointCache.RMDel<DC.Monitoring.LineCollection, string>(client.GetLineConfigurations), string.Empty, Factory);
            if (dcLineCollection != null)
            {
                var configuration = new Proxy.Business.Objects.Configuration(dcLineCollection, this);
                PopulateStationDictionary(configuration);

                try
                {
                    // MonitoringServiceVersion comes from ProductVersion2 and AdapterVersion from
                    // ProductVersion. Each parse is guarded on its own, so one bad string does not
                    // block the other, and a failed parse keeps the previous value, which is null
                    // before the first success.
                    MonitoringServiceVersion = new Version(dcLineCollection.ProductVersion2);
                }
                catch
                {
                    // Ignore
                }

                try
                {
                    AdapterVersion = new Version(dcLineCollection.ProductVersion);
                }
                catch
                {
                    // Ignore
                }

                return configuration;
            }
            return null;
        }

        /// <summary>
        /// Cache first, then the service. Id zero is rejected only after a cache miss, with an
        /// error log and null. Service exceptions are logged and turned into null, so the public
        /// track-entry methods never see them. Only non-null results are cached, so a missing entry
        /// is asked for again on the next call.
        /// </summary>
        internal TrackEntry GetTrackEntryInternal(long trackEntryId)
        {
            var trackEntry = _cache.GetTrackEntry(trackEntryId);
            if (trackEntry == null)
            {
                if (trackEntryId == 0)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetTrackEntryInternal(int nTrackEntryId): nTrackEntryId == 0, this: {0}", this);
                    return null;
                }
                try
                {
                    // The id goes out in both fields: Reference holds the cast to int, which no
                    // longer equals the id beyond the int range, while Reference_Long holds it
                    // unchanged.
                    var reference = new DC.Monitoring.MonitoringReference { Reference = (int)trackEntryId, Reference_Long = trackEntryId };
                    var client = GetProxy();

                    var dcTrackEntry = EndpointCache.DoReliableCallFactory(_instanceId,
                        new EndpointCache.RMDel<DC.Sis.TrackEntry, DC.Monitoring.MonitoringReference>(client.GetTrackEntry),
                        reference,
                        Factory);

                    if (dcTrackEntry != null)
                    {
                        trackEntry = new TrackEntry(dcTrackEntry, this);
                        // Add keeps the first object stored for an id, so if another thread cached
                        // this id in the meantime, this call returns its own object while the
                        // cached one stays.
                        _cache.AddTrackEntryReference(trackEntryId, trackEntry);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntryInternal(" + trackEntryId + ") failed to retrieve from Monitoring Service: " + this);
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictTrackEntryReferences<> Dump" + _cache.GetTrackEntryReferenceIdsInCache());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntry(TrackEntryId = {0}) returning null. Got exception: {1}.", trackEntryId, ex);
                }
            }
            return trackEntry;
        }

        /// <summary>
        /// Checks a board's recipe reference before the reference lookup. A missing reference logs
        /// and returns null. Reference id zero returns null and logs an error, except for a printer
        /// station while the service version is exactly 14.0, which returns null silently.
        /// </summary>
        internal Recipe GetRecipeInternal(BoardProcessedData boardProcessedData)
        {
            if (boardProcessedData.DataContract.RecipeReference == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }
            
            if (boardProcessedData.DataContract.RecipeReference.ReferenceId == 0)
            {
                if (!(boardProcessedData.Station.MachineType == Business.Types.MachineType.Printer && MonitoringServiceVersion != null && MonitoringServiceVersion.Major == 14 &&
                    MonitoringServiceVersion.Minor == 0))
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                }

                return null;
            }

            return GetRecipeInternal(boardProcessedData.DataContract.RecipeReference);
        }

        /// <summary>
        /// Looks the recipe up by reference id in the cache, or else fetches it from the service
        /// and caches it. A service exception is logged and then handled like a null reply, so the
        /// result is null and two errors are logged; the outer catch sees only failures outside
        /// that call and rethrows them.
        /// </summary>
        internal Recipe GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe)
        {
            if (refRecipe == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }
            // A zero id is rejected before the cache or the service is touched.
            if (refRecipe.ReferenceId == 0)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                return null;
            }

            try
            {
                long referenceId = refRecipe.ReferenceId;
                Recipe recipe = null;

                if (referenceId != 0)
                {
                    recipe = _cache.GetRecipe(referenceId);
                    if (recipe == null)
                    {
                        DC.Sis.Recipe dcRecipe = null;
                        try
                        {
                            var client = GetProxy();
                            dcRecipe = EndpointCache.DoReliableCallFactory(_instanceId,
                                new EndpointCache.RMDel<DC.Sis.Recipe, DC.Monitoring.MonitoringReference>(client.GetRecipe),
                                refRecipe,
                                Factory);
                        }
                        catch (Exception ex)
                        {
                            // Error while GetRecipe
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) failed to retrieve from Monitoring Service at host '{2}'. Exception: {1}", refRecipe, ex, MachineName);
                        }

                        if (dcRecipe != null)
                        {
                            recipe = new Recipe(dcRecipe, this);
                            // Cached under the reference id that was asked for, so later lookups
                            // with the same reference hit the cache.
                            _cache.AddRecipeReference(referenceId, recipe);
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) got null recipe from Monitoring Service at host '{1}'.", refRecipe, MachineName);
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictReferences<> Dump" + _cache.GetRecipeReferenceIdsInCache());
                            }
                        }
                    }
                }

                return recipe;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal({0}): Got exception: {1}", refRecipe.ReferenceId, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the cached Station for the contract's StationId, or creates and caches one; when
        /// a cached station exists, the contract's other fields are ignored.
        /// </summary>
        internal Station GetStation(DC.Ois.Station dcStation)
        {
            try
            {
                Int32 referenceNumber = dcStation.StationId;
                Station station = _cache.GetStation(referenceNumber);
                if (station == null)
                {
                    station = new Station(dcStation, this);
                    _cache.AddStationReference(referenceNumber, station);
                }
                return station;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", dcStation, ex);
                throw;
            }
        }

        /// <summary>
        /// On a cache miss the whole line configuration is reloaded, which refills the station
        /// cache, and the cache is read again. Reload errors are only logged, so an unknown id ends
        /// in a warning and null instead of an exception. Each miss for an unknown id repeats the
        /// full reload.
        /// </summary>
        internal Station GetStation(int nStationId)
        {
            try
            {
                Station station = _cache.GetStation(nStationId);
                if (station == null)
                {
                    try
                    {
                        GetConfigurationInternal();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}) got exception when calling GetConfigurationInternal(): {1}", nStationId, ex);
                    }
                    station = _cache.GetStation(nStationId);
                    if (station == null)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "GetStation({0}) returns null since Monitoring Service '{1}' has no such station in LineConfiguration, current stations in cache: {2}", nStationId, this, _cache.GetStationReferenceIdsString());
                    }
                }
                return station;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", nStationId, ex);

                throw;
            }
        }

        /// <summary>
        /// This metod should only be called by TrackEntry or Recipe instances.
        /// </summary>
        /// <param name="dcTrackEntry">The track entry data contract</param>
        /// <returns>The TrackEntry object to be used</returns>
        internal TrackEntry CreateOrGetTrackEntry(DC.Sis.TrackEntry dcTrackEntry)
        {
            // Keeps one TrackEntry object per id for the instance: a cached object wins, and the
            // passed contract is used only to build a new one.
            TrackEntry trackEntry = _cache.GetTrackEntry(dcTrackEntry.TrackEntryId);
            if (trackEntry == null)
            {
                trackEntry = new TrackEntry(dcTrackEntry, this);
                _cache.AddTrackEntryReference(dcTrackEntry.TrackEntryId, trackEntry);
            }
            return trackEntry;
        }

        /// <summary>
        /// Fills each detail's TrackEntry. The recipe's own track entries go into the cache first,
        /// so details that refer to them resolve without a service call; others go through
        /// GetTrackEntryInternal, which may call the service and yields null when it fails. A null
        /// recipe or list logs and returns with no change, and null elements are skipped.
        /// </summary>
        internal void PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails)
        {
            if (recipe == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): recipe == null");
                return;
            }
            if (listUsedDetails == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): listUsedDetails == null");
                return;
            }

            try
            {
                PopulateTrackEntryDictionary(recipe);
                foreach (var usedDetail in listUsedDetails)
                {
                    if (usedDetail == null)
                    {
                        Logger.DoLog("Monitoring.PopulateUsedDetails(Recipe, List<UsedDetail>): Found usedDetail == null", Logger.LogLevel.Error);
                        continue;
                    }

                    usedDetail.TrackEntry = GetTrackEntryInternal(usedDetail.TrackEntryId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails({0}, {1}): Got exception: {2}", recipe.RecipeFullPath, listUsedDetails.Log(), ex);
                throw;
            }
        }

        /// <summary>
        /// Same resolution as PopulateUsedDetails, for pickup errors; here the recipe check sits
        /// inside the try, and any exception is logged with the list and rethrown.
        /// </summary>
        internal void PopulatePickupErrors(Recipe recipe, List<PickupError> listPickupErrors)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "PopulatePickupErrors() Recipe is null!.");
                    return;
                }

                PopulateTrackEntryDictionary(recipe);
                foreach (var pickupError in listPickupErrors)
                {
                    if (pickupError == null)
                    {
                        Logger.DoLog("Monitoring.PopulatePickupErrors(Recipe,List<PickupError>): Found pickupError == null", Logger.LogLevel.Error);
                        continue;
                    }

                    pickupError.TrackEntry = GetTrackEntryInternal(pickupError.TrackEntryId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulatePickupErrors({0}, {1}): Got exception: {2}", recipe, listPickupErrors.Log(), ex);
                throw;
            }
        }
        #endregion FriendlyMethods
        #region PrivateMethods
        /// <summary>
        /// Does nothing without subscribers; a subscriber exception is logged and swallowed, so the
        /// timer handler still re-enables polling.
        /// </summary>
        private void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);

                    ConnectionStateChanged(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Runs on a timer thread on each tick and once directly from each constructor with null
        /// arguments. Disabling the timer first keeps ticks from overlapping a slow check, and the
        /// finally block re-enables it even after a failure, restarting the full interval. Example:
        /// with a 60000 ms interval and a 5 s check, the next check starts about 65 s after this
        /// one began.
        /// </summary>
        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            _checkConnectionStateTimer.Enabled = false;

            try
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");

                // Passes the constructor's alwaysCheckCoreConnection, so only instances built
                // through the internal constructor with true force a core update on each poll; the
                // public GetConnectionStateDetails() never does.
                var currentState = GetConnectionStateDetails(_alwaysCheckCoreConnection);
                if (currentState.ShouldFireEvent)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Monitoring.CheckConnectionState(): {0} state has changed: {1}", this, currentState);

                    FireConnectionStateChangedEvent(currentState);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, e);
            }
            finally
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService);
                _checkConnectionStateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Adds the stations of every non-null line to the station cache. Because the cache's Add
        /// ignores ids already present, a reload keeps the existing Station objects instead of
        /// replacing them.
        /// </summary>
        private void PopulateStationDictionary(Proxy.Business.Objects.Configuration config)
        {
            try
            {
                if (config.Lines != null)
                {
                    foreach (Line line in config.Lines)
                    {
                        if (line == null)
                        {
                            Logger.DoLog("Monitoring.PopulateStationDictionary(): Found null line", Logger.LogLevel.Error);
                            continue;
                        }

                        _cache.AddStationReferences(line.Stations);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateStationDictionary({0}): Got exception: {1}", config, ex);
                throw;
            }
        }

        /// <summary>
        /// Seeds the track-entry cache from a recipe's list; as with stations, ids already cached
        /// keep their existing objects.
        /// </summary>
        private void PopulateTrackEntryDictionary(Recipe recipe)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog("Monitoring.PopulateTrackEntryDictionary(Recipe): recipe == null", Logger.LogLevel.Error);
                    return;
                }

                _cache.AddTrackEntryReferences(recipe.TrackEntries);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateTrackEntryDictionary({0}): Got exception: {1}", recipe, ex);
                throw;
            }
        }
        #endregion PrivateMethods
        /// <summary>
        /// Holds three id-keyed dictionaries for recipes, stations and track entries, each entry
        /// stamped with its last access time. Every add, get and id dump first makes sure the
        /// cleanup timer exists, so the timer starts on first use. Each operation locks the
        /// dictionary it touches, and ReferencesDictionary also locks inside, so two nested locks
        /// are taken.
        /// </summary>
        private class ObjectCache : IDisposable
        {
            #region private Fields
            /// <summary>
            /// Created by SetupTimer; null before first use and after Dispose.
            /// </summary>
            private Timer _objectCacheCleanupTimer;

            private readonly ReferencesDictionary<Recipe> _dictRecipeReferences = new ReferencesDictionary<Recipe>();
            private readonly ReferencesDictionary<Station> _dictStationReferences = new ReferencesDictionary<Station>();
            private readonly ReferencesDictionary<TrackEntry> _dictTrackEntryReferences = new ReferencesDictionary<TrackEntry>();
            #endregion private Fields

            #region Internal Methods
            internal void AddRecipeReference(long recipeReferenceId, Recipe recipe)
            {
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    _dictRecipeReferences.Add(recipeReferenceId, recipe);
                }
            }

            internal Recipe GetRecipe(long recipeReferenceId)
            {
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    return _dictRecipeReferences.Get(recipeReferenceId);
                }
            }

            internal string GetRecipeReferenceIdsInCache()
            {
                SetupTimer();
                System.Text.StringBuilder returnString = new System.Text.StringBuilder();
                lock (_dictRecipeReferences)
                {
                    returnString.Append("RecipeCache Ids:");
                    returnString.Append(_dictRecipeReferences.Keys.Log());
                }
                return returnString.ToString();
            }

            internal void AddStationReference(long stationReferenceId, Station station)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    _dictStationReferences.Add(stationReferenceId, station);
                }
            }

            /// <summary>
            /// Stations are keyed by their own StationId; null entries are logged and skipped, and
            /// a null list throws from the foreach.
            /// </summary>
            internal void AddStationReferences(List<Station> stations)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    foreach (var tmpStation in stations)
                    {
                        if (tmpStation == null)
                        {
                            Logger.DoLog("ObjectCache.AddStationReferences(): Found null station", Logger.LogLevel.Error);
                            continue;
                        }
                        _dictStationReferences.Add(tmpStation.StationId, tmpStation);
                    }
                }
            }

            internal Station GetStation(long stationReferenceId)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    return _dictStationReferences.Get(stationReferenceId);
                }
            }

            internal string GetStationReferenceIdsString()
            {
                SetupTimer();
                System.Text.StringBuilder returnString = new System.Text.StringBuilder();
                lock (_dictStationReferences)
                {
                    returnString.Append("StationCache Ids:");
                    returnString.Append(_dictStationReferences.Keys.Log());
                }
                return returnString.ToString();
            }

            internal void AddTrackEntryReference(long trackEntryId, TrackEntry trackEntry)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    _dictTrackEntryReferences.Add(trackEntryId, trackEntry);
                }
            }

            /// <summary>
            /// Keyed by each entry's TrackEntryId; the first object stored for an id wins and null
            /// entries are skipped.
            /// </summary>
            internal void AddTrackEntryReferences(List<TrackEntry> trackEntries)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    foreach (var trackEntry in trackEntries)
                    {
                        if (trackEntry == null)
                        {
                            Logger.DoLog("ObjectCache.AddTrackEntryReferences(): Found trackEntry == null", Logger.LogLevel.Error);
                            continue;
                        }
                        _dictTrackEntryReferences.Add(trackEntry.TrackEntryId, trackEntry);
                    }
                }
            }

            internal TrackEntry GetTrackEntry(long trackEntryId)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    return _dictTrackEntryReferences.Get(trackEntryId);
                }
            }

            internal string GetTrackEntryReferenceIdsInCache()
            {
                SetupTimer();
                System.Text.StringBuilder returnString = new System.Text.StringBuilder();
                lock (_dictTrackEntryReferences)
                {
                    returnString.Append("StationCache Ids:");
                    returnString.Append(_dictTrackEntryReferences.Keys.Log());
                }
                return returnString.ToString();
            }

            /// <summary>
            /// Empties all three dictionaries without regard to age or count, one lock at a time,
            /// so another thread may find recipes gone while stations are still cached.
            /// </summary>
            internal void Clear()
            {
                lock (_dictRecipeReferences)
                {
                    _dictRecipeReferences.Clear();
                }
                lock (_dictStationReferences)
                {
                    _dictStationReferences.Clear();
                }
                lock (_dictTrackEntryReferences)
                {
                    _dictTrackEntryReferences.Clear();
                }
            }
            #endregion Internal Methods

            #region Internal classes

            /// <summary>
            /// A thread safe generic implementation of a dictionary
            /// that remembers the time each reference was last accessed.
            /// </summary>
            /// <typeparam name="T">The type to manage</typeparam>
            private class ReferencesDictionary<T> where T : class
            {
                /// <summary>
                /// Maps each id to the object and the local time of its last add or successful get.
                /// </summary>
                private readonly Dictionary<long, Tuple<T, DateTime>> _dictReferences = new Dictionary<long, Tuple<T, DateTime>>();

                internal IEnumerable<long> Keys
                {
                    get
                    {
                        lock (_dictReferences)
                        {
                            return _dictReferences.Keys;
                        }
                    }
                }

                /// <summary>
                /// The first object for an id stays; later adds with the same id are ignored and do
                /// not refresh the timestamp. The stamp uses local time, matching the local-time
                /// comparison in Clear.
                /// </summary>
                internal void Add(long referenceId, T objectToAdd)
                {
                    lock (_dictReferences)
                    {
                        if (!_dictReferences.ContainsKey(referenceId))
                        {
                            _dictReferences.Add(referenceId, new Tuple<T, DateTime>(objectToAdd, DateTime.Now));
                        }
                    }
                }

                /// <summary>
                /// A hit refreshes the timestamp, which keeps often-read entries alive through the
                /// periodic cleanup; a miss returns null.
                /// </summary>
                internal T Get(long referenceId)
                {
                    lock (_dictReferences)
                    {
                        if (_dictReferences.ContainsKey(referenceId))
                        {
                            _dictReferences[referenceId].Value = DateTime.Now;
                            return _dictReferences[referenceId].Key;
                        }
                    }
                    return default(T); //return Null
                }

                /// <summary>
                /// Clears the referncesDictionary.
                /// </summary>
                /// <param name="spanSinceLastAccess">Only removes objects that have not been accessed within this span. If null or zero, all objects are removed.</param>
                /// <param name="onlyClearIfMoreThan">Only clear if count in dictionary is higher than this, default -1 always clears</param>
                internal void Clear(TimeSpan? spanSinceLastAccess = null, int onlyClearIfMoreThan = -1)
                {
                    // Example with onlyClearIfMoreThan 500 and a one-hour span: with 400 entries
                    // nothing is removed; with 600, only those last touched over an hour ago go,
                    // even if more than 500 remain. A negative threshold other than -1 never
                    // clears.
                    lock (_dictReferences)
                    {
                        if (onlyClearIfMoreThan == -1 || (onlyClearIfMoreThan > -1 && _dictReferences.Count > onlyClearIfMoreThan))
                        {
                            if (spanSinceLastAccess != null && spanSinceLastAccess != TimeSpan.Zero)
                            {
                                // Matching keys are copied to a list first because removing from a
                                // Dictionary while enumerating it throws.
                                foreach (var key in _dictReferences.Where(pair => pair.Value.Value < DateTime.Now - spanSinceLastAccess).Select(pair => pair.Key).ToList())
                                {
                                    _dictReferences.Remove(key);
                                }
                            }
                            else
                            {
                                _dictReferences.Clear();
                            }
                        }
                    }
                }

                /// <summary>
                /// Private pair type that hides System.Tuple inside this class; Value is settable
                /// so Get can update the timestamp in place.
                /// </summary>
                private class Tuple<TS1, TS2>
                {
                    internal Tuple(TS1 theKey, TS2 theValue)
                    {
                        Key = theKey;
                        Value = theValue;
                    }

                    internal TS1 Key { get; }

                    internal TS2 Value { get; set; }
                }
            }

            #endregion Internal classes

            #region Private Methods

            /// <summary>
            /// Sets up the clear cache timer.
            /// </summary>
            private void SetupTimer()
            {
                // Clamping writes back to the shared static ClearObjectCacheFrequency: zero or 30
                // seconds becomes one minute and ten days becomes seven, for this cache and any
                // created later.
                if (_objectCacheCleanupTimer == null)
                {
                    if (ClearObjectCacheFrequency > TimeSpan.FromDays(7))
                    {
                        ClearObjectCacheFrequency = TimeSpan.FromDays(7);
                    }
                    else if (ClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
                    {
                        ClearObjectCacheFrequency = TimeSpan.FromMinutes(1);
                    }

                    // System.Timers.Timer takes milliseconds, so one minute becomes 60000.
                    _objectCacheCleanupTimer = new Timer(ClearObjectCacheFrequency.TotalMilliseconds);
                    _objectCacheCleanupTimer.Elapsed += ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer.Start();
                }
            }

            /// <summary>
            /// Stops the timer for the prune and restarts it in finally, so runs never overlap and
            /// the next one starts a full interval after this one ends. The three dictionaries are
            /// pruned separately with the current static lifespan and threshold, each against its
            /// own count. Errors are ignored so the timer keeps running.
            /// </summary>
            private void ObjectCacheCleanupTimerTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
            {
                _objectCacheCleanupTimer.Stop();
                try
                {
                    lock (_dictRecipeReferences)
                    {
                        // The uint threshold is cast to int; values from the setter, at most
                        // 10000, stay non-negative and never hit the -1 case that always clears.
                        _dictRecipeReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }

                    lock (_dictStationReferences)
                    {
                        _dictStationReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }

                    lock (_dictTrackEntryReferences)
                    {
                        _dictTrackEntryReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }
                }
                catch
                {
                    // ignored
                }
                finally
                {
                    _objectCacheCleanupTimer.Start();
                }
            }

            /// <summary>
            /// Cleans up the resources used for the dictionary cleanup.
            /// </summary>
            public void Dispose()
            {
                // Stops and detaches the cleanup timer before clearing, so no prune runs during
                // teardown; exceptions from clearing are swallowed, since this also runs from the
                // owner's finalizer.
                if (_objectCacheCleanupTimer != null)
                {
                    _objectCacheCleanupTimer.Stop();
                    _objectCacheCleanupTimer.Elapsed -= ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer = null;
                }

                try
                {
                    lock (_dictRecipeReferences)
                    {
                        _dictRecipeReferences.Clear();
                    }

                    lock (_dictStationReferences)
                    {
                        _dictStationReferences.Clear();
                    }

                    lock (_dictTrackEntryReferences)
                    {
                        _dictTrackEntryReferences.Clear();
                    }
                }
                catch
                {
                    // ignored
                }
            }

            #endregion Private Methods
        }
    }
}
