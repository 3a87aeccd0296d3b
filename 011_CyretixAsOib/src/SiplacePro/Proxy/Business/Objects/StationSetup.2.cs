/*
 * Exposes the station setup settings of a SIPLACE Pro proxy object as properties. Reads come from
 * fields held locally, and writes go out through a remote channel. Each setter skips unchanged
 * values and opens a TransactionScope on the session. It then calls the matching set_ operation on
 * GetChannel(), and only after that call returns does it record the old value with RollbackManager
 * and update the local field. Each remote call runs in a loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts that first checks service liveness and hands
 * communication and socket errors to ReliableChannelHelper. The BarcodeSystem reference is
 * resolved on demand from the object cache or the server.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;

using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ArchitectureTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
using NonServerProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServiceProvider.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Execution.FieldAccess;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Field accessor & mutator

		/// <summary>
		/// False means that the station is clustered with subsequent stations. Individual stations are always the end of a cluster.Cluster stands for two or more stations that operate logically in parallel. Unlike LCU, SIPLACE Pro only supports homogeneous clusters. The station types and their setups must be identical. 95% of the clusters in the field are currently homogeneous.The last station in the line must have IStationSetup.EndOfCluster = true
		/// </summary>
		[Documentation("False means that the station is clustered with subsequent stations. Individual stations are always the end of a cluster.Cluster stands for two or more stations that operate logically in parallel. Unlike LCU, SIPLACE Pro only supports homogeneous clusters. The station types and their setups must be identical. 95% of the clusters in the field are currently homogeneous.The last station in the line must have IStationSetup.EndOfCluster = true")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(true)]
		public Boolean EndOfCluster
		{
			// Returns the cached value without contacting the server, so a read shows the last
			// value loaded into or written through this proxy.
			get
			{
				return _fieldEndOfCluster;
			}
			// The rule that the last station of a line has EndOfCluster true is not checked here;
			// the value goes to the server as given.
			set
			{
				// Equal values return at once, so a no-op write opens no transaction and leaves no
				// rollback entry.
				if(_fieldEndOfCluster.Equals(value) == false)
				{
                    // The scope spans all retry attempts. Commit is reached only when the loop
                    // ends without an exception, either after a successful call or after the
                    // attempts run out.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 __retryAttempt = 0;
                        // The counter is changed only by ReliableChannelHelper calls through ref,
                        // so how many passes run depends on how those helpers advance it toward
                        // MaxNumberOfRetryAttempts.
                        while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the service is marked dead outside initialization, no
                                // write is attempted. ForceCheckAlive gets the counter by ref, and
                                // continue goes back to the loop test.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
                                    continue;
                                }
                                // The server is written first. If this call throws, neither the
                                // rollback record nor the local field changes, so the proxy never
                                // shows a value the server did not accept.
                                GetChannel().set_EndOfCluster(OID, ParentId, ServerObjectId, value);
                                // RollbackManager.Set must see the old value, so it runs before
                                // the field is overwritten; for example, changing true to false
                                // records true under StationSetup_EndOfCluster.
                                RollbackManager.Set(_fieldEndOfCluster, ProxyTypes.PropertyId.StationSetup_EndOfCluster, this);
                                _fieldEndOfCluster = value;
                                // A call that returned shows the channel works, so the liveness
                                // flag is set again for later accesses.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication failures stay in the loop; the helper receives the
                                // counter by ref, and the next pass repeats the same call.
                                ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors take the same retry path as communication errors.
                                ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with class and property name and
                                // rethrown with throw;, which keeps its stack trace. Leaving the
                                // using block this way skips Commit.
                                Logging.Logger.DoLog("StationSetup:" + "bool EndOfCluster" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                }
			}
		}

		/// <summary>
		/// Unlike the primitive properties, this reference is fetched on demand and kept in
		/// _fieldBarcodeSystem next to its identifier _fieldBarcodeSystemId.
		/// </summary>
		[Documentation("Reference to the associated reference object")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Reference)]
		public Scanner BarcodeSystem
		{
			// Lookup order is the resolved instance first, then the session ObjectCache by stored
			// OID, then the server; each later step runs only if the earlier one found nothing.
			get
			{
				Int32 __retryAttempt = 0;
				while(__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
							continue;
						}
						// An already resolved instance ends the loop with no cache or server
						// access.
						if(_fieldBarcodeSystem != null)
						{
							break;
						}
						
						// A loaded identifier lets the object come from the session's ObjectCache
						// instead of the network.
						if(_fieldBarcodeSystemId.IsLoaded)
						{
							_fieldBarcodeSystem = SessionInstance.ObjectCache.GetSubObject<Scanner>(_fieldBarcodeSystemId.OID);
						}
						
						// The server is asked when no identifier is held or when the cache
						// returned nothing for it.
						if(_fieldBarcodeSystemId.IsEmpty || _fieldBarcodeSystem == null)
						{
						    var tempVar = GetChannel().get_BarcodeSystemNi(OID, ParentId, ServerObjectId);
                            // The returned call proves the channel works, even if it delivered no
                            // object.
                            SessionInstance.IsServiceAlive = true;
                            // A null result leaves both fields untouched. The getter then returns
                            // null, and because nothing is cached, a later read runs the same
                            // lookup again.
                            if ((Contracts.Data.Business.Objects.Scanner) tempVar != null)
                            {
                            		// The OID is stored so that later reads can take the
                            		// ObjectCache path. The proxy is built with this object as
                            		// owner and ServerParentNamed as named parent.
                            		_fieldBarcodeSystemId.SetOID(tempVar.OID, SessionInstance);
                            		_fieldBarcodeSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.Scanner, Scanner>(SessionInstance, tempVar, this, ServerParentNamed);
                            }
						}
						// Reached on each path that did not throw, including a null result, so a
						// missing reference ends the loop after a single server call.
						break;
					}
					catch(CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
					}
					catch(Exception ex)
					{
						Logging.Logger.DoLog("StationSetup:" + "ProxyBiz.Scanner BarcodeSystem" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// If the attempts ran out on communication errors, this returns whatever
				// _fieldBarcodeSystem held, which may be null.
				return _fieldBarcodeSystem;
			}
			set
			{
				// Two writes are skipped: assigning the instance already held, and clearing when
				// no identifier is loaded (value null with IsLoaded false). When the field is null
				// and value is not, the Equals test is not reached and the write goes ahead.
				if((_fieldBarcodeSystem != null && _fieldBarcodeSystem.Equals(value)) || (_fieldBarcodeSystemId.IsLoaded == false && value == null))
				{
					return;
				}
				// The check runs before the transaction opens, so a value it rejects causes no
				// server call.
				ValidateObjectSessionInstances(value);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					Int32 __retryAttempt = 0;
					while(__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
								continue;
							}

							// Setting and clearing use different channel operations: a new
							// reference is sent as its OID to set_BarcodeSystemRef, while clearing
							// sends null to set_BarcodeSystem.
							if(value != null)
							{
								GetChannel().set_BarcodeSystemRef(OID, ParentId, ServerObjectId, value.OID);
								// The identifier and the rollback record both change only after
								// the server call has returned.
								_fieldBarcodeSystemId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldBarcodeSystem, ProxyTypes.PropertyId.StationSetup_BarcodeSystem, this);
								_fieldBarcodeSystem = value;
							}
							else
							{
								GetChannel().set_BarcodeSystem(OID, ParentId, ServerObjectId, null);
								// An OID of 0 is stored for a cleared reference.
								_fieldBarcodeSystemId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldBarcodeSystem, ProxyTypes.PropertyId.StationSetup_BarcodeSystem, this);
								// The old instance is removed from the named parent before the
								// field is cleared, since RemoveSubObject needs that old
								// reference. Without a named parent this step is skipped.
								if (ServerParentNamed != null)
                                {
                                    ServerParentNamed.RemoveSubObject(_fieldBarcodeSystem);
                                }
								_fieldBarcodeSystem = null;
							}
							// Reached after either branch, so a successful set and a successful
							// clear both mark the service alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(CommunicationException ex)
						{
							// A failed pass leaves the identifier and field as they were, because
							// both are assigned only after the channel call.
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
						}
						catch(Exception ex)
						{
							Logging.Logger.DoLog("StationSetup:" + "ProxyBiz.Scanner BarcodeSystem" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Reference to the collection of station placingAreas
		/// </summary>
		[Documentation("Reference to the collection of station placingAreas")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Collection)]
		[CollectionType("PlacingArea", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.StaticObject)]
		[CollectionType("SPIPlacingArea", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
		public DictionaryProxy<PlacingArea, SPIPlacingArea> PlacingAreas { get { return _fieldPlacingAreas; } }

		/// <summary>
		/// Whisper down the machine
		/// </summary>
		[Documentation("Whisper down the machine")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean WhisperDownTheMachine
		{
			// Served from the local field with no remote call.
			get
			{
				return _fieldWhisperDownTheMachine;
			}
			set
			{
				// Skips the transaction when the flag already has this value.
				if(_fieldWhisperDownTheMachine.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// On success the new flag goes to the server first, then the old
								// one to RollbackManager, then the field.
								GetChannel().set_WhisperDownTheMachine(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldWhisperDownTheMachine, ProxyTypes.PropertyId.StationSetup_WhisperDownTheMachine, this);
								_fieldWhisperDownTheMachine = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "bool WhisperDownTheMachine" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Slow conveyor mode
		/// </summary>
		[Documentation("Slow conveyor mode")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean SlowConveyorMode
		{
			get
			{
				return _fieldSlowConveyorMode;
			}
			set
			{
				// Unchanged values return without a server round trip.
				if(_fieldSlowConveyorMode.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// The field changes only after this call returns, so a thrown
								// error leaves the proxy's old value in place.
								GetChannel().set_SlowConveyorMode(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSlowConveyorMode, ProxyTypes.PropertyId.StationSetup_SlowConveyorMode, this);
								_fieldSlowConveyorMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "bool SlowConveyorMode" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Setup Settings for the conveyor system
		/// </summary>
		[Documentation("Setup Settings for the conveyor system")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Composite)]
		public StationConveyorSystemSetup StationConveyorSystemSetup { get { return _fieldStationConveyorSystemSetup; } }

		/// <summary>
		/// In case a station is omitted the optimizer won't assign any placement post ion of fiducial measuring to this station, further line control won't take this station into account while download. This mode has to be also enabled on the station software by setting it in the pass through mode.
		/// </summary>
		[Documentation("In case a station is omitted the optimizer won't assign any placement post ion of fiducial measuring to this station, further line control won't take this station into account while download. This mode has to be also enabled on the station software by setting it in the pass through mode.")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean OmitStation
		{
			get
			{
				return _fieldOmitStation;
			}
			set
			{
				// Equal values cause no transaction or rollback record.
				if(_fieldOmitStation.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// The pass-through setting on the station software is not set from
								// here; only this call and the local field change.
								GetChannel().set_OmitStation(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOmitStation, ProxyTypes.PropertyId.StationSetup_OmitStation, this);
								_fieldOmitStation = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "bool OmitStation" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Switches the heavy board conveyor mode on and off for the station. The mode includes that the buffer conveyors are left empty and the conveyor is operated with less acceleration.
		/// </summary>
		[Documentation("Switches the heavy board conveyor mode on and off for the station. The mode includes that the buffer conveyors are left empty and the conveyor is operated with less acceleration.")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean HeavyBoardConveyorMode
		{
			get
			{
				return _fieldHeavyBoardConveyorMode;
			}
			set
			{
				// Writes of the current value are skipped.
				if(_fieldHeavyBoardConveyorMode.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// The server call comes before the rollback record so that a
								// failed call records nothing.
								GetChannel().set_HeavyBoardConveyorMode(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldHeavyBoardConveyorMode, ProxyTypes.PropertyId.StationSetup_HeavyBoardConveyorMode, this);
								_fieldHeavyBoardConveyorMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "bool HeavyBoardConveyorMode" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// The attribute contains the station software version, which was selected in the station, when the setup was created.
		/// </summary>
		[Documentation("The attribute contains the station software version, which was selected in the station, when the setup was created.")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue("")]
		[RangeValue(50)]
		public String SoftwareVersion
		{
			get
			{
				return _fieldSoftwareVersion;
			}
			// The 50 in RangeValue is metadata; this setter sends the value without checking its
			// length.
			set
			{
				// String Equals compares content, so assigning an equal but distinct string does
				// not trigger a write.
				if(_fieldSoftwareVersion.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// The string is passed unchanged to the server; the local field
								// takes it only once the call returns.
								GetChannel().set_SoftwareVersion(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSoftwareVersion, ProxyTypes.PropertyId.StationSetup_SoftwareVersion, this);
								_fieldSoftwareVersion = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "string SoftwareVersion" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Contains the mode in which way arbitrary setup of components is supported.
		/// </summary>
		[Documentation("Contains the mode in which way arbitrary setup of components is supported.")]
		[Model(true)]
		[DefaultValue(ProxyBizTypes.ArbitrarySetupMode.ExactPosition)]
		public ProxyBizTypes.ArbitrarySetupMode ArbitrarySetupMode
		{
			get
			{
				return _fieldArbitrarySetupMode;
			}
			set
			{
				// Enum values are compared directly, so reassigning the same mode does nothing.
				if(_fieldArbitrarySetupMode.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// The channel takes the mode as Int32, so the enum is cast to its
								// underlying number, while the rollback record and field keep the
								// enum value.
								GetChannel().set_ArbitrarySetupMode_Int(OID, ParentId, ServerObjectId, (Int32)value);
								RollbackManager.Set(_fieldArbitrarySetupMode, ProxyTypes.PropertyId.StationSetup_ArbitrarySetupMode, this);
								_fieldArbitrarySetupMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "ProxyBizTypes.ArbitrarySetupMode ArbitrarySetupMode" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Activates the usage of the support pin feature
		/// </summary>
		[Documentation("Activates the usage of the support pin feature")]
		[Model(true)]
		[PropertyStereoType(ArchitectureTypes.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean IsSupportPinModuleActive
		{
			get
			{
				return _fieldIsSupportPinModuleActive;
			}
			set
			{
				// An unchanged flag opens no transaction.
				if(_fieldIsSupportPinModuleActive.Equals(value) == false)
				{
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						Int32 __retryAttempt = 0;
						while (__retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __retryAttempt);
									continue;
								}
								// Same order as the other setters: server call, rollback record of
								// the old flag, then the local field.
								GetChannel().set_IsSupportPinModuleActive(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldIsSupportPinModuleActive, ProxyTypes.PropertyId.StationSetup_IsSupportPinModuleActive, this);
								_fieldIsSupportPinModuleActive = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref __retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logging.Logger.DoLog("StationSetup:" + "bool IsSupportPinModuleActive" + ": Got exception!", Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
						// Commit runs only if no exception left the loop, including after the
						// attempts ran out with the field unchanged.
						ts.Commit();
					}
				}
			}
		}

		#endregion // Field accessor & mutator
	}
}
