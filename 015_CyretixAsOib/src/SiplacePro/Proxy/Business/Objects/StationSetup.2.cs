/*
 * Builds, updates and queries a station setup proxy whose state lives on a remote service reached
 * through GetChannel(). Every remote call follows one pattern. It takes LockObject, then loops
 * while a retry counter is below SessionInstance.MaxNumberOfRetryAttempts.
 * ReliableChannelHelper.ForceCheckAlive runs when the service is not marked alive, and
 * HandleCommunicationError handles CommunicationException and SocketException; both take the
 * counter by ref and so decide when the loop ends. Any other exception is logged and rethrown. The
 * internal constructors wrap data or notifications already received and make no service call. The
 * station-derived properties find their station by looking this setup up in its parent dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback
	{
		#region Constructors and Destructors

		/// <summary>
		/// Creates a new setup on the server with initial values. A nullable or reference argument
		/// is copied into the request only when it is non-null, so an argument passed as null
		/// leaves that contract field at its default. The data the server returns is loaded into
		/// this proxy inside a transaction scope.
		/// </summary>
		public StationSetup(
			VisionSystem objVisionSystem,
			CameraType objPCBCamera,
			bool? bEndOfCluster,
			Scanner objBarcodeSystem,
			bool? bWhisperDownTheMachine,
			bool? bSlowConveyorMode,
			bool? bOmitStation,
			bool? bHeavyBoardConveyorMode,
			string strSoftwareVersion,
			ArbitrarySetupMode? objArbitrarySetupMode,
			bool? bIsSupportPinModuleActive,
			Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration? objStationTopologyConfiguration,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (var logger = new Log4NetRuntimeContextScope("StationSetup"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog(
						"Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
				}

				// The transaction scope wraps the remote create. Commit is reached only when the
				// retry loop ends without an exception escaping. An escaping exception disposes
				// the scope uncommitted.
				using (var scope = new TransactionScope(SessionInstance))
				{
					var numberOfRetryAttempts = 0;
					// The lock serializes channel use on this object. The loop ends either on a
					// successful create through break, or when ForceCheckAlive or
					// HandleCommunicationError has advanced numberOfRetryAttempts to the maximum.
					lock (LockObject)
					{
						while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Unlike the other members here, this check ignores
								// SessionInstance.IsInitializing. A service not marked alive
								// always goes through ForceCheckAlive first, even while the
								// session is initializing.
								if (!SessionInstance.IsServiceAlive)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								}
								else
								{
									// A fresh data-contract object is built on each attempt.
									// Referenced objects are sent only as their OID_Long
									// identifiers, never as full objects.
									var initData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup();
									if (objVisionSystem != null)
									{
										// The vision system is sent as a nested contract stub that
										// carries only its OID_Long. The PCB camera and barcode
										// system below are sent as bare *_Long id fields instead.
										initData.VisionSystem = new Contracts.Data.Business.Objects.VisionSystem()
										{
											OID_Long = objVisionSystem.OID_Long
										};
                                    }
									if (objPCBCamera != null)
									{
										initData.PCBCamera_Long = objPCBCamera.OID_Long;
									}
									if (bEndOfCluster != null)
									{
										initData.EndOfCluster = (bool)bEndOfCluster;
									}
									if (objBarcodeSystem != null)
									{
										initData.BarcodeSystem_Long = objBarcodeSystem.OID_Long;
									}
									if (bWhisperDownTheMachine != null)
									{
										initData.WhisperDownTheMachine = (bool)bWhisperDownTheMachine;
									}
									if (bSlowConveyorMode != null)
									{
										initData.SlowConveyorMode = (bool)bSlowConveyorMode;
									}
									if (bOmitStation != null)
									{
										initData.OmitStation = (bool)bOmitStation;
									}
									if (bHeavyBoardConveyorMode != null)
									{
										initData.HeavyBoardConveyorMode = (bool)bHeavyBoardConveyorMode;
									}
									if (strSoftwareVersion != null)
									{
										initData.SoftwareVersion = strSoftwareVersion;
									}
									// Enum arguments travel as their underlying int values in the
									// *_Int contract fields. StationTopologyConfiguration below is
									// handled the same way, through HasValue.
									if (objArbitrarySetupMode != null)
									{
										var arbitrarySetupModeInt = (int)objArbitrarySetupMode;
										initData.ArbitrarySetupMode_Int = arbitrarySetupModeInt;
									}
									if (bIsSupportPinModuleActive != null)
									{
										initData.IsSupportPinModuleActive = (bool)bIsSupportPinModuleActive;
									}

                                    if (objStationTopologyConfiguration.HasValue)
                                    {
                                        var stationTopologyConfigurationInt = (int)objStationTopologyConfiguration;
                                        initData.StationTopologyConfiguration_Int = stationTopologyConfigurationInt;
                                    }

                                    // CreateWithInitialData returns the server's view of the new
                                    // object, and LoadData fills this proxy from it. The break
                                    // then leaves the loop so that scope.Commit runs.
                                    LoadData(GetChannel().CreateWithInitialData(initData));
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// The counter is passed by ref, so this handler decides whether
								// another attempt follows or the loop has run out.
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
									SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
									SessionInstance);
							}
							catch (System.Exception ex)
							{
								// An exception that is not a communication or socket error is
								// logged with the full signature and rethrown. This skips Commit,
								// and the transaction scope is disposed without committing.
								Logger.DoLog(
									"StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!",
									Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
					return;
				}
			}
		}

		/// <summary>
		/// Passes no session to the base constructor, so SessionInstance is whatever the base
		/// default constructor provides. Creation sends no initial data and runs without a
		/// transaction scope, and return leaves both the loop and the constructor on success.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationSetup()
		{
			using (var logger = new Log4NetRuntimeContextScope("StationSetup()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting StationSetup()");
				}

				var numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The liveness probe is skipped while the session is initializing, so
							// creation is attempted during session setup even if the service is
							// not yet marked alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							}
							else
							{
								LoadData(GetChannel().Create());
								// Marking the service alive after a successful call lets later
								// calls on this session go straight to the channel instead of
								// probing first.
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
								SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("StationSetup(): Got exception!",
								Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Has the same flow as the parameterless constructor but binds the proxy to the given
		/// session. The server creates the object with its own defaults through Create(), with no
		/// transaction scope.
		/// </summary>
		public StationSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using (var logger = new Log4NetRuntimeContextScope("StationSetup(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting StationSetup()");
				}

				var numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
								SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("StationSetup(ProxyArch.Session session): Got exception!",
								Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the server, with no service call. The object is loaded
		/// before it is added to the parent's sub-object cache, so the cache never holds an
		/// unloaded instance. This is the only constructor here that passes true as the second
		/// SetParent argument.
		/// </summary>
		internal StationSetup(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Has the same flow as the data constructor above but passes false to SetParent. It also
		/// records the association id in _aid before cache registration.
		/// </summary>
		internal StationSetup(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create-subobject notification rather than from a server call.
		/// Any embedded update notification is applied first. Then both association dictionaries
		/// are created empty and wired to this object's change handlers, and the object is marked
		/// loaded so that no lazy load is triggered.
		/// </summary>
		internal StationSetup(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			NotificationCreateSubObject notificationCreate,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationSetup);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The single-element options list is passed through to DictionaryProxy, whose code
			// defines what it controls.
			var stationLocationsOptions = new List<bool> { true };
			_fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationLocations, false, stationLocationsOptions);
			// Hooking the Adding, Removing and Clearing events routes every change to the
			// StationLocations dictionary through this object's handlers before it takes effect.
			_fieldStationLocations.DictionaryAdding += new DictionaryChangeEvent(OnStationLocationsAdding);
			_fieldStationLocations.DictionaryRemoving += new DictionaryChangeEvent(OnStationLocationsRemoving);
			_fieldStationLocations.DictionaryClearing += new DictionaryChangeEvent(OnStationLocationsClearing);

			var placingAreasOptions = new List<bool> { true };
			_fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spPlacingAreas, false, placingAreasOptions);
			_fieldPlacingAreas.DictionaryAdding += new DictionaryChangeEvent(OnPlacingAreasAdding);
			_fieldPlacingAreas.DictionaryRemoving += new DictionaryChangeEvent(OnPlacingAreasRemoving);
			_fieldPlacingAreas.DictionaryClearing += new DictionaryChangeEvent(OnPlacingAreasClearing);

			// IsLoaded is set before cache registration, so the cached instance is already marked
			// loaded.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Has the same wiring as the notification constructor but applies no update notification
		/// and stores the association id, leaving the fields at their defaults until data arrives.
		/// </summary>
		internal StationSetup(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationSetup);

			var stationLocationsOptions = new List<bool> { true };
			_fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationLocations, false, stationLocationsOptions);
			_fieldStationLocations.DictionaryAdding += new DictionaryChangeEvent(OnStationLocationsAdding);
			_fieldStationLocations.DictionaryRemoving += new DictionaryChangeEvent(OnStationLocationsRemoving);
			_fieldStationLocations.DictionaryClearing += new DictionaryChangeEvent(OnStationLocationsClearing);

			var placingAreasOptions = new List<bool> { true };
			_fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spPlacingAreas, false, placingAreasOptions);
			_fieldPlacingAreas.DictionaryAdding += new DictionaryChangeEvent(OnPlacingAreasAdding);
			_fieldPlacingAreas.DictionaryRemoving += new DictionaryChangeEvent(OnPlacingAreasRemoving);
			_fieldPlacingAreas.DictionaryClearing += new DictionaryChangeEvent(OnPlacingAreasClearing);

			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region public member functions

        /// <summary>
        /// Reverse-looks-up the StationInLine key under which this setup is stored in its parent.
        /// The cast throws if Parent is not a DictionaryProxy&lt;StationInLine, StationSetup&gt;. A
        /// missing parent or missing key is logged as a warning and yields null rather than an
        /// exception.
        /// </summary>
        private StationInLine StationInLine
        {
            get
            {
                if (Parent != null)
                {
                    var result = ((DictionaryProxy<StationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationSetup>)Parent).KeyFromValue(this);

                    if (result == null)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, KeyFromValue returned null. {0}", this);
                    }

                    return result;
                }

                Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, Parent property is null. {0}", this);
                return null;
            }
        }

        /// <summary>
        /// Is null when there is no parent, when the key lookup fails, or when the StationInLine
        /// has no station. Each access repeats the lookup.
        /// </summary>
        public Station Station => StationInLine?.Station;

        /// <summary>
        /// the selected station topology configuration for this setup
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration.Standard)]
        [Documentation("The attribute contains the selected station topology configuration for this setup.")]
        [Lookup("StationTopologyConfigurations")]
        [Model(writable: true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration StationTopologyConfiguration
        {
            get { return _fieldStationTopologyConfiguration; }
            // An unchanged value returns early, with no server round trip and no transaction.
            // Otherwise the new value is written to the server as an int, and the cached field
            // changes only after that call succeeds.
            set
            {
                if (_fieldStationTopologyConfiguration.Equals(value))
                {
                    // current value and new value are equal => skip.
                    return;
                }

                using (var logger = new Log4NetRuntimeContextScope("StationTopologyConfiguration"))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    }
                                    else
                                    {
                                        // The object is addressed on the server by the triple
                                        // OID_Long, ParentId_Long and ServerObjectId, as in the
                                        // other channel calls here.
                                        GetChannel().set_StationTopologyConfiguration_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        _fieldStationTopologyConfiguration = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                        SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("StationSetup:ProxyBizTypes.StationTopologyConfiguration StationTopologyConfiguration: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // After the commit, Reload refreshes this proxy from the server, because
                        // the server may change other fields in response. RequiresReloadOnRollback
                        // registers this object so that a later rollback reloads it again.
                        scope.Commit();
                        Reload();
                        SessionInstance.RequiresReloadOnRollback(this);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a static string Array of the Vision System Type Names for this Station Setup
        /// </summary>
        [Documentation("Returns a static string Array of the Vision System Type Names for this Station Setup")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(writable: false)]
        public System.Collections.ArrayList VisionSystemTypeNameList
        {
            // Fetches the list from the server on every get and caches nothing. If the retry loop
            // runs out without a successful call, result stays null and the getter returns null.
            get
            {
                using (var logger = new Log4NetRuntimeContextScope("VisionSystemTypeNameList"))
                {
                    object result = null;

                    var numberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                }
                                else
                                {
                                    result = GetChannel().get_VisionSystemTypeNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                    SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                    SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("StationSetup:System.Collections.ArrayList VisionSystemTypeNameList: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return (System.Collections.ArrayList)result;

                }
            }
        }

        /// <summary>
        /// gets the parent stations vision system type name
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(writable: false)]
        public string VisionSystemTypeName
        {
            get
            {
                // Returns an empty string, not null, when there is no station or the station has
                // no StaticVisionSystem. Each Station access repeats the parent lookup.
                if (Station?.StaticVisionSystem != null)
                {
                    return Station.StaticVisionSystem.Type.FullPath;
                }
                return string.Empty;
            }

            set {/*Intentionally empty.*/}
        }

        /// <summary>
        /// Get the Vision Hardware configuration
        /// </summary>
        [Documentation("Get the Vision Hardware configuration")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(writable: false)]
        public string VisionHardwareConfiguration { 
            // Delegates to the owning station. The getter returns an empty string when there is no
            // station, and the setter silently discards the value in that case.
            get
            {
                var station = Station;
                return station != null ? station.VisionHardwareConfiguration : String.Empty;
            }
            set 
            {
                var station = Station;
                if (station != null)
                {
                    station.VisionHardwareConfiguration = value;
                }
            }
        }

        /// <summary>
        /// gets the supported topologies for the station
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration[] StationTopologyConfigurations
        {
            get
            {
                var station = Station;
                // With no owning station, an empty array is returned rather than null, so callers
                // can enumerate the result without a null check.
                return station != null ? station.StationTopologyConfigurations : new Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration[0];
            }
        }

        /// <summary>
        /// returns the Location for its type
        /// </summary>
        /// <param name="locationType"></param>
        /// <returns></returns>
        public Location GetLocation(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location locationType)
        {
            // Scans the StationLocations keys linearly and returns the first key whose
            // LocationType matches, or null if none matches. If several keys match, the
            // dictionary's enumeration order decides which one is returned.
            foreach (Location location in StationLocations.Keys)
            {
                if (locationType == location.LocationType)
                {
                    return location;
                }
            }

            return null;
        }
        
        /// <summary>
        /// returns the Location for its MCLocationID
        /// </summary>
        /// <param name="nMCLocationId">
        ///  MCLocationID as defined in the hardware configuration.
        /// </param>
        /// <returns></returns>
        public Location GetLocation(int nMCLocationId)
        {
            // Uses the same linear scan as the overload above, but compares MCLocationID. It
            // returns the first match, or null.
            foreach (Location location in StationLocations.Keys)
            {
                if (nMCLocationId == location.MCLocationID)
                {
                    return location;
                }
            }

            return null;
        }
        #endregion

        #region BusinessRuleChecks

        /// <summary>
        /// A business-rule hook that reloads this object's business-rule state and passes the
        /// proxy's return value through unchanged. The placing area, stopper index and lane type
        /// arguments are not consulted.
        /// </summary>
        private bool OnIsPCBAtReverseStopper_IntBusinessRuleCheck(bool proxyReturn, int nTargetPlacingArea, int nStopperPositionIndex, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType conveyorLaneType)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        private void OnGetNonLBOStopperRangeBusinessRuleCheck(int nbPa, ref double dMin, ref double dMax)
        {
        }

        #endregion

        #region Obsolete

        /// <summary>
        /// returns the static placement range limit for the given placing area
        /// </summary>
        /// <param name="objSPIPlacingArea"></param>
        [Obsolete(
			"StationSetup.GetStaticPlacementRangeLimit() method was removed in SIPLACE Pro 11.1 (OIB 3.2)")]
        public StaticPlacementRangeLimit GetStaticPlacementRangeLimit(SPIPlacingArea objSPIPlacingArea)
        {
            // Fetches the placement range limit for one placing area. The area's OID_Long is
            // narrowed to int?, so a null area is sent as null. The object ids are narrowed to int
            // for this channel call. Inside the retry loop only communication and socket errors
            // are caught; any other exception propagates to the outer catch, which logs and
            // rethrows.
            using (var logger = new Log4NetRuntimeContextScope("GetStaticPlacementRangeLimit"))
            {
                try
                {
                    var objSPIPlacingArea_OID_int = (int?)objSPIPlacingArea?.OID_Long;
                    StaticPlacementRangeLimit result = null;

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit staticPlacementRangeLimit = null;
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        var numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    }
                                    else
                                    {
                                        staticPlacementRangeLimit = GetChannel().GetStaticPlacementRangeLimit(
											(int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, objSPIPlacingArea_OID_int);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                        SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex,
                                        SessionInstance);
                                }
                            }
                        }

                        // A null reply from the server leaves result null. Otherwise the contract
                        // object is turned into a proxy through
                        // ObjectInstanceHelper.GetOrCreateStaticNonserver, with this setup passed
                        // along.
                        if (staticPlacementRangeLimit != null)
                        {
                            result =
                                ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit,
                                    StaticPlacementRangeLimit>(SessionInstance, staticPlacementRangeLimit, this);
                        }
                        scope.Commit();
                    }


                    return result;
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("StationSetup:GetStaticPlacementRangeLimit(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region IDeserializationCallback implementation

        /// <summary>
        /// Runs after deserialization. It binds the object to the session designated for
        /// deserialization, registers resource objects in that session's static non-server cache
        /// under OID_Long, and then restores parent links. The order matters: the session must be
        /// set before the cache can be reached.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.
                InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

		#region internal member functions

		/// <param name="data"></param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type, and null data, fall through the as-cast and are ignored
			// silently, leaving this proxy's state unchanged.
			var dataDerived = data as Contracts.Data.Business.Objects.StationSetup;
			if (dataDerived != null)
			{
				LoadData(dataDerived);
			}
		}

		#endregion
    }
}
