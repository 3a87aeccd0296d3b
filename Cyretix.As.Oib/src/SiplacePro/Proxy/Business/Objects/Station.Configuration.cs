/*
 * Exposes a station's configuration settings as a proxy object whose values live on a remote
 * server. Every server access follows one pattern: take LockObject, loop while the retry counter
 * is below SessionInstance.MaxNumberOfRetryAttempts, and run a liveness check instead of the call
 * while the service is marked dead and the session is not initialising. A successful call marks
 * the service alive and breaks out; communication and socket failures go to the shared handler
 * with the counter by reference, and any other exception is logged and rethrown. Setters skip
 * unchanged values, run inside a TransactionScope, and record the old value with RollbackManager
 * before overwriting the cached field. Most getters return cached fields, while SoftwarePlatform,
 * SoftwareVersions and IPAddressString query the server on every read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy for a station.
	/// </summary>
	public sealed partial class Station : ServerObjectBase, IDeserializationCallback
	{
		/// <summary>
		/// Hardware configuration linked to the station.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		[Documentation("This property links to the hardware configuration which is available on the station.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public HardwareConfiguration HardwareConfiguration
		{
			// Resolves the linked object lazily. A cached object is returned at once; otherwise
			// the session's object cache is tried by stored OID, and the server is asked only if
			// that fails.
			get
			{
				// Log entries written during this getter carry the property name for as long as
				// the scope is open.
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.HardwareConfiguration HardwareConfiguration"))
				{
					// Only the helpers that receive this counter by reference change it, so a
					// successful pass leaves the loop through break rather than by counting up.
					var reliableChannelLoopCounter = 0;

					// Serialises this lookup with the other accessors on the same instance, so two
					// threads cannot both fetch the reference and assign the field.
					lock (LockObject)
					{
						while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the session has flagged the service as down and is not
								// initialising, no channel call is made; the helper checks
								// liveness and may advance the counter.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
								}
								else
								{
									// Once the reference has been resolved, no further cache or
									// server work is done on later reads.
									if (_fieldHardwareConfiguration == null)
									{
										// IsLoaded means an OID is already known, so the object
										// cache is tried first to avoid a server round trip.
										if (_fieldHardwareConfigurationId.IsLoaded)
											_fieldHardwareConfiguration = SessionInstance.ObjectCache.GetSubObject<HardwareConfiguration>(_fieldHardwareConfigurationId.OID, true);
										// Falls back to the server when no OID is stored, or when
										// the cache had nothing under the stored OID.
										if (_fieldHardwareConfigurationId.IsEmpty || _fieldHardwareConfiguration == null)
										{
											// Asks the server for the contract object linked to
											// this station, using the station's own OID.
											var __value = GetChannel().get_HardwareConfigurationNi_Long(OID_Long);
											// Any reply proves the channel works, so the flag is
											// reset even when the reply is null.
											SessionInstance.IsServiceAlive = true;
											// A null reply means no configuration is linked; the
											// field stays null and the stored id is left as it
											// was.
											if (__value != null)
											{
												// Storing the server OID lets later reads be
												// resolved from the object cache.
												_fieldHardwareConfigurationId.SetOID(__value.OID_Long, SessionInstance);
												// Turns the contract into a proxy instance tied to
												// this session, with this station and
												// ServerParentNamed passed along as its owners.
												_fieldHardwareConfiguration = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration, HardwareConfiguration>(SessionInstance, __value, this, ServerParentNamed);
											}
										}
									}
									// Leaves the retry loop on success, including the path where
									// the field was already set and nothing was fetched.
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								// Transport failures go to the shared handler, which receives the
								// counter by reference and controls whether another attempt
								// follows.
								ReliableChannelHelper.HandleCommunicationError(ref
								                                               reliableChannelLoopCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref
								                                               reliableChannelLoopCounter, e, SessionInstance);
							}
							catch (System.Exception ex)
							{
								// Non-transport exceptions are logged with the property name and
								// rethrown unchanged, which ends the retry loop.
								Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

				}
				// Read outside the lock. If the loop ended without a break, the field keeps
				// whatever it held before, possibly null.
				return _fieldHardwareConfiguration;
			}

			// Links or unlinks a hardware configuration on the server, inside a transaction so
			// that the change can be rolled back.
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.HardwareConfiguration HardwareConfiguration"))
				{
					// Returns without any work when the value equals the cached object, or when
					// null is assigned and no OID is loaded. Example: field null, id not loaded,
					// value null, so it returns at once with no server call.
					if ((_fieldHardwareConfiguration != null && _fieldHardwareConfiguration.Equals(value)) || (!_fieldHardwareConfigurationId.IsLoaded && value == null))
						return;
					// Runs before the transaction opens, so this check happens ahead of any server
					// write.
					ValidateObjectSessionInstances(value);
					// Groups the server write with the rollback record. Commit is reached only if
					// the block is not left by an exception.
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// A non-null value sets the reference by OID, and null
										// clears it through a separate channel method.
										if (value != null)
										{
											if ((OID_Long < 0) && this.ServerObjectId == 0)
											{
												GetChannel().set_HardwareConfigurationRef_Long(OID_Long, value.OID_Long);
											}
											else
											{
												GetChannel().set_HardwareConfigurationRef_Long(OID_Long, value.OID_Long);
											}

											// Updating the stored id keeps later getter calls able
											// to resolve the object from the cache.
											_fieldHardwareConfigurationId.SetOID(value.OID_Long, SessionInstance);
											// The previous object is recorded before the field is
											// overwritten on the next line; after that assignment
											// the old link could no longer be restored.
											RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
											_fieldHardwareConfiguration = value;
										}
										else
										{
											// Clearing sends null for this station's OID instead
											// of a target OID.
											GetChannel().set_HardwareConfiguration_Long(OID_Long, null);
											// OID 0 marks the id as having no target.
											_fieldHardwareConfigurationId.SetOID(0, SessionInstance);
											RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
											// The detached configuration is also dropped from the
											// parent's sub-objects when a parent exists.
											if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldHardwareConfiguration);
											_fieldHardwareConfiguration = null;
										}
										// Set only after the server write and the local updates
										// have all succeeded.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Runs after the lock has been released and the retry loop has finished.
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Enables alternative components for the station.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive), DefaultValue(false),
		 Documentation("Enables the feature alternative components for the station.")]
		public bool EnableAlternativeComponents
		{
			// Returns the cached field with no server call; only the setter keeps it current.
			get
			{
				return _fieldEnableAlternativeComponents;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_bool EnableAlternativeComponents"))
				{
					// An equal value returns before any transaction, lock or server call is made.
					if (_fieldEnableAlternativeComponents.Equals(value)) return;
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The server is written first. If it throws, the rollback
										// record and the field are both left unchanged.
										GetChannel().set_EnableAlternativeComponents_Long(OID_Long, value);
										// The old value is recorded under this property's id so
										// that a rollback can restore it.
										RollbackManager.Set(_fieldEnableAlternativeComponents, PropertyId.Station_EnableAlternativeComponents, this);
										_fieldEnableAlternativeComponents = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:bool EnableAlternativeComponents: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Committed after the lock is released, which closes the transaction
						// around the single write.
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Contains references to external documents.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection),
		 CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1),
		 Documentation("Collection which contains references to external documents."),
		TypeConverter(typeof(ExpandableObjectConverter))
		 ]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// Returns the collection held in the field with no server call. With no setter,
			// callers change the entries rather than replacing the list.
			get
			{
				return _fieldExternalLinks;
			}
		}

		/// <summary>
		/// Determines whether the odd shaped components package is configured.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
		[Documentation("Allows the configuration of the licensed odd shaped component package.")]
		public bool OddShapedComponentOption
		{
			get
			{
				// Cached value with no server call; it is kept in step by the setter below.
				return _fieldOddShapedComponentOption;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_bool OddShapedComponentOption"))
				{
					// Unchanged values skip the transaction and the server entirely.
					if (_fieldOddShapedComponentOption.Equals(value)) return;
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The server write comes before the rollback record and
										// the local update, so a failed write changes nothing
										// locally.
										GetChannel().set_OddShapedComponentOption_Long(OID_Long, value);
										// The previous value is captured before it is overwritten.
										RollbackManager.Set(_fieldOddShapedComponentOption, PropertyId.Station_OddShapedComponentOption, this);
										_fieldOddShapedComponentOption = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:bool OddShapedComponentOption: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Activates the streaming of vision dumps.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
		[Documentation("Activates the streaming of vision dumps, which will need a machine license.")]
		public bool ProvideVisionDumps
		{
			get
			{
				// Returns the cached field; the server is read only in the setter's write path.
				return _fieldProvideVisionDumps;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_bool ProvideVisionDumps"))
				{
					// Same early exit as the other boolean setters: equal values cause no round
					// trip.
					if (_fieldProvideVisionDumps.Equals(value)) return;
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// Sent to the server first; local state changes only if
										// this call returns.
										GetChannel().set_ProvideVisionDumps_Long(OID_Long, value);
										// The old value is recorded for rollback before the
										// assignment that follows.
										RollbackManager.Set(_fieldProvideVisionDumps, PropertyId.Station_ProvideVisionDumps, this);
										_fieldProvideVisionDumps = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:bool ProvideVisionDumps: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns the current software platform of the machine connected to this Station.
		/// </summary>
		[Model(false)]
		[Documentation("Determine the software platform of the placement machine (e.g., one, two, three)")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform SoftwarePlatform
		{
			// Not cached: every read asks the server, so repeated reads cost one round trip each.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.SWPlatform SoftwarePlatform"))
				{
					// Undef is what callers get when there is no session or when the loop ends
					// without a successful call.
					SiplacePro.Proxy.Business.Types.SWPlatform __value = SiplacePro.Proxy.Business.Types.SWPlatform.Undef;
					var reliableChannelLoopCounter = 0;
					// A null session skips the lock and the remote call entirely, so Undef is
					// returned.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The server returns an int that is cast to the enum
										// without a range check; a number outside the enum's
										// members is kept as that number.
										__value = (SiplacePro.Proxy.Business.Types.SWPlatform)
										GetChannel().get_SoftwarePlatform_Int_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:ProxyBizTypes.SWPlatform SoftwarePlatform: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return __value;
				}
			}
		}

		/// <summary>
		/// Software version of the station computer.
		/// </summary>
		[Model(true)]
		[RangeValue(50), Documentation("Specify the version of the station computer software"),
		DefaultValue(" ")]
		public string SoftwareVersion
		{
			get
			{
				// Cached string, updated only through the setter.
				return _fieldSoftwareVersion;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_string SoftwareVersion"))
				{
					// string.Equals compares ordinally and is case-sensitive, so changing "V1" to
					// "v1" still goes to the server.
					if (_fieldSoftwareVersion.Equals(value)) return;
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The string is passed to the server as given; the range
										// limit in the attributes is not checked here.
										GetChannel().set_SoftwareVersion_Long(OID_Long, value);
										// The previous version string is recorded for rollback
										// before it is replaced.
										RollbackManager.Set(_fieldSoftwareVersion, PropertyId.Station_SoftwareVersion, this);
										_fieldSoftwareVersion = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:string SoftwareVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Provides access to the available software versions for the machine connected to this Station.
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the available Software Versions for this Station (Type)")]
		public System.Collections.ArrayList SoftwareVersions
		{
			// Fetched fresh on each access, so no local copy is held between calls.
			get
			{
				using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList SoftwareVersions"))
				{
					// Stays null when there is no session or when no attempt succeeds.
					System.Collections.ArrayList __value = null;
					var reliableChannelLoopCounter = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The list from the channel is returned as is; no copy is
										// made here.
										__value = GetChannel().get_SoftwareVersions_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:System.Collections.ArrayList SoftwareVersions: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return __value;
				}
			}
		}

		/// <summary>
		/// Sets or returns the default station topology configuration.
		/// The station topology configuration setttings in the Station
		/// Setup objects will be initialized to this value.
		/// </summary>
		[Model(true)]
		[Lookup("StationTopologyConfigurations")]
		[Documentation("The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.")]
		[DefaultValue(Types.StationTopologyConfiguration.Standard)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration DefaultStationTopologyConfiguration
		{
			get
			{
				// Cached enum, changed only by the setter below.
				return _fieldDefaultStationTopologyConfiguration;
			}

			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.StationTopologyConfiguration DefaultStationTopologyConfiguration"))
				{
					// Enum equality returns early for an unchanged value, so nothing is sent.
					if (_fieldDefaultStationTopologyConfiguration.Equals(value)) return;
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The enum travels to the server as its int value.
										GetChannel().set_DefaultStationTopologyConfiguration_Int_Long(OID_Long, (int)value);
										// The previous enum value is stored for rollback before
										// the field changes.
										RollbackManager.Set(_fieldDefaultStationTopologyConfiguration, PropertyId.Station_DefaultStationTopologyConfiguration, this);
										_fieldDefaultStationTopologyConfiguration = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:ProxyBizTypes.StationTopologyConfiguration DefaultStationTopologyConfiguration: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						transScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns the IP address of the machine computer connected to this Station. If connection to SERVER is available.
		/// </summary>
		[Model(false)]
		[RangeValue(15), DefaultValue("255.255.255.255"), Documentation("Specify the IP Address string")]
		public string IPAddressString
		{
			// Read from the server on each access; there is no cached field for this property.
			get
			{
				using (new Log4NetRuntimeContextScope("get_string IPAddressString"))
				{
					// Null is returned when there is no session or when the loop ends without a
					// successful call.
					string __value = null;
					var reliableChannelLoopCounter = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The string comes straight from the server for this
										// station's OID.
										__value = GetChannel().get_IPAddressString_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:string IPAddressString: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return __value;
				}
			}

			// Unlike the other setters, there is no equality check, no rollback record and no
			// cached field, so every assignment is sent to the server.
			set
			{
				using (new Log4NetRuntimeContextScope("set_string IPAddressString"))
				{
					// The transaction is still opened around the write, although nothing in it is
					// recorded with RollbackManager.
					using (var transScope = new TransactionScope(SessionInstance))
					{
						var reliableChannelLoopCounter = 0;

						lock (LockObject)
						{
							while (reliableChannelLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref reliableChannelLoopCounter);
									}
									else
									{
										// The value, including null, goes to the server unchanged.
										GetChannel().set_IPAddressString_Long(OID_Long, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref
									                                               reliableChannelLoopCounter, e, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Station:string IPAddressString: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Committed once the lock is released, after the write or after the
						// retries run out.
						transScope.Commit();
					}
				}
			}
		}
	}
}
