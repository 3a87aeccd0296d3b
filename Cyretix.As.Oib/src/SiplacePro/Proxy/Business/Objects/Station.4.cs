using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Globalization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Contracts;
using System.Collections;
using Actions = Cyretix.As.Oib.SiplacePro.Proxy.Business.Actions;
using Migration = Cyretix.As.Oib.SiplacePro.Proxy.Business.Migration;
using Classification = Cyretix.As.Oib.SiplacePro.Proxy.Business.Classification;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary >
	/// PROPERTY : Torbetor.OIB.SiplacePro.Client.Proxy.Business.Objects.StationSetup
	/// </summary>
	/// <remarks >
	/// The Station (StationSetup) object is the root of SIPLACE Pro hardware-related objects such as Placement machines, 
	/// Loaders, DevicePlatforms, PickUpUnits, Bondheads, Smema components, conveyor sensors, and transport hardware.  Other software-related 
	/// setup objects (e.g., packages, nozzles, feeders) are children of the Station Setup as well.  Each SIPLACE Pro configuration has a single 
	/// SIPLACE Pro Station/Placement configuration, which means the user only sees and deals with one Station collection per SIPLACE Pro
	/// configuration file he is using.  Thus, all changes to SIPLACE Pro machine hardware and all changes to software-related machine setup data are 
	/// collected in the current Station and are effective in the current SIPLACE Pro configuration (file) immediately. 
	/// </remarks >
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase
	{
		#region Properties
	    /// <summary >
		/// Indicates if the machine supports the PCBBarcode.
		/// </summary >
		/// <remarks />
		[Model(false)]
		public bool SupportsPCBBarcode
		{
			get
			{
				bool result = false;

				int retryCount = 0;
			    // With no session the getter returns false without any remote call. Type,
			    // StaticVisionSystem and VisionSystemType have no such guard and use
			    // SessionInstance directly.
			    if (SessionInstance != null)
			    {
                    lock (LockObject)
			        {
			            // Shared retry pattern for every accessor in this class: the loop runs at
			            // most MaxNumberOfRetryAttempts times. The counter only moves through
			            // ForceCheckAlive and HandleCommunicationError, which take it by ref, so
			            // the loop can only end by a successful call that breaks out, by one of
			            // those helpers advancing the counter to the limit, or by a rethrown
			            // exception.
			            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                // check that service is reachable, if not attempt to reconnect
			                try
			                {
			                    // The remote call is skipped while the session is marked dead and
			                    // not initializing. That pass only tries to restore the
			                    // connection, and the actual call is made on a later pass of the
			                    // loop.
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
			                    }

			                    else
			                    {
			                        result = GetChannel().get_SupportsPCBBarcode_Long(OID_Long);
			                        // A successful call marks the service alive again, so later
			                        // accessors go straight to the remote call instead of first
			                        // checking reachability.
			                        SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }

			                catch (System.ServiceModel.CommunicationException e)
			                {
                                // Connection failures are handed to the helper and the loop keeps
                                // going. The error does not reach the caller here. If the attempts
                                // run out, the getter returns the default false, so false can mean
                                // either "not supported" or "unreachable".
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
			                }
			                // this is more specific exceeions that might be thrown by our methods internally
			                catch (System.Net.Sockets.SocketException e)
			                {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
			                }
			                catch (Exception e)
			                {
			                    // Any error that is not a connection failure is logged and
			                    // rethrown without a retry.
			                    Logger.DoLog("Station:bool SupportsPCBBarcode: Got exception!", Logger.LogLevel.Error, e);
			                    throw;
			                }
			            }
			        }
			    }
			    return result;
			}
		}

		/// <summary >
		/// Gets/registers the type of this data handling entity (e.g., general, Smema, placement, cut off tape handling).
		/// </summary >
		/// <remarks >
		///  Type indentity.
		/// </remarks >
		[DefaultValue(null)]
		[Model(false)]
		public StationType Type
		{
			
			get
			{
                StationType result = null;

				// The service returns a contract object. It is turned into a proxy StationType
				// only after the lock is released.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType returnValue = null;
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// check that service is reachable, if not attempt to reconnect
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}

							else
							{
								returnValue =  GetChannel().get_TypeNi_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						// this is more specific exceeions that might be thrown by our methods internally
						catch (System.Net.Sockets.SocketException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					
					}
				}
				// A null reply, or retries that run out, yields a null Type, never an exception.
				if (returnValue != null) 
				{		
					// Goes through the static instance helper, so repeated reads can give back a
					// shared proxy instance instead of building a new one on each read.
					result = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, returnValue);
				}
                return result;			
			}
			set
			{
				// The current value is read once from the remote service. Assigning the value it
				// already has makes no call and opens no transaction.
				StationType currentType = Type;
				// if value changed
				if ((currentType != null && !currentType.Equals(value)) || (currentType == null && value != null))
				{
					ValidateObjectSessionInstances(value);

					// Type can be set only while the remote value is still null. Changing an
					// existing Type throws, and so does clearing it, because this read happens
					// again before any write.
					if (Type != null)
					{
						throw new ArgumentException("Attempting to re-initialize object type [Station] error. This type of object can only be initialized once.");
					}
					
					// The remote write runs inside a transaction that is committed only after the
					// loop ends. If an exception escapes, Commit is skipped and the scope is
					// disposed without it.
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								// check that service is reachable, if not attempt to reconnect
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}

									else
									{
										if (value != null)
										{
											// A non-null type is sent by its OID. Null is sent
											// through the separate plain setter.
											GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
										}
										else
										{
											GetChannel().set_Type_Long(OID_Long, null);
										}

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
								}
								// this is more specific exceeions that might be thrown by our methods internally
								catch (System.Net.Sockets.SocketException e)
								{
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
                        // Commit is also reached when the retries run out without the write
                        // succeeding.
                        transaction.Commit();
					}
				}
			}
		}
		
		/// <summary >Gets/registers the analysis type e.g. unidirectionally or retroactively</summary >
		/// <remarks />
		[Model(false)]
		public int VisionAnalysisType
		{
			get
			{
				// Returns 0 when there is no session or every attempt failed, so 0 cannot tell an
				// unset value from a failed read.
				int result = 0;

				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									result = GetChannel().get_VisionAnalysisType_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// Every assignment is sent to the service, including one that equals the current
				// value, because this setter does not compare first.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									GetChannel().set_VisionAnalysisType_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
                    transaction.Commit();
				}
			}

		}

		/// <summary >
		/// A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.
		/// </summary >
		/// <remarks />
		[Documentation("A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        public StaticVisionSystem StaticVisionSystem
		{
			get
			{
                // The result is cached in _fieldStaticVisionSystem, and the service is asked only
                // when that field is null.
                int retryCount = 0; ;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// check that service is reachable, if not attempt to reconnect
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The loop is still entered when the cache is already filled. It
								// breaks at once, but only on a pass where the session counts as
								// alive.
								if (_fieldStaticVisionSystem == null)
								{
                                    // When the id is known, the session object cache is tried
                                    // first so that no remote call is made.
                                    if (_fieldStaticVisionSystemId.IsLoaded)
									{
                                        _fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID, true);
									}
                                    // Falls back to the service when no id is loaded or the cache
                                    // had no entry for it.
                                    if (_fieldStaticVisionSystemId.IsEmpty || _fieldStaticVisionSystem == null)
                                    {
								        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem returnValue = GetChannel().get_StaticVisionSystemNi_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;

                                        // A null reply leaves both the id and the field untouched,
                                        // so the next read asks the service again.
                                        if (returnValue != null)
                                        {
                                            // The id is recorded before the proxy is built, so
                                            // later reads can be served from the object cache.
                                            _fieldStaticVisionSystemId.SetOID(returnValue.OID_Long, SessionInstance);
                                            // The proxy is created as a sub-object owned by this
                                            // station under ServerParentNamed, not as a standalone
                                            // server reference.
                                            _fieldStaticVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem, StaticVisionSystem>(SessionInstance, returnValue, this, ServerParentNamed); 
                                        }
									}
								}

								// The break also ends the loop when the cache filled the field,
								// without marking the service alive.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						// this is more specific exceeions that might be thrown by our methods internally
						catch (System.Net.Sockets.SocketException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return _fieldStaticVisionSystem;
			}
			set
			{
                // The setter skips the write when the value equals the cached object, or when both
                // the value and the loaded id are null. Because this compares against the cache, a
                // value that was never read is still sent.
                if ((_fieldStaticVisionSystem == null || !_fieldStaticVisionSystem.Equals(value)) && (_fieldStaticVisionSystemId.IsLoaded || value != null))
				{
					// Checks that the new value belongs to the same session before anything is
					// sent.
					ValidateObjectSessionInstances(value);

					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								// check that service is reachable, if not attempt to reconnect
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}

			
									else
									{
					                    if (value != null)
                                        {
                                            // Both branches make the same call.
                                            if (this.OID_Long < 0 && base.ServerObjectId == 0)
									        {
                                                GetChannel().set_StaticVisionSystemRef_Long(OID_Long, value.OID_Long);
									        }
                                            else
						                    {
                                                GetChannel().set_StaticVisionSystemRef_Long(OID_Long, value.OID_Long);
                                            }
                                            // The id and the cache are updated only after the
                                            // remote call returns. If the call throws, the local
                                            // state keeps the old object.
                                            _fieldStaticVisionSystemId.SetOID(value.OID_Long, SessionInstance);
                                            // The previous object is handed to the rollback
                                            // manager before the field is overwritten, so a
                                            // transaction rollback can put it back.
                                            RollbackManager.Set(_fieldStaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Station_StaticVisionSystem, this);
                                            _fieldStaticVisionSystem = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_StaticVisionSystem_Long(OID_Long, null);
                                            // Clearing resets the id to 0, which the getter then
                                            // treats as not loaded.
                                            _fieldStaticVisionSystemId.SetOID(0L, SessionInstance);
                                            // As with a new value, the old object is recorded for
                                            // rollback before it is dropped.
                                            RollbackManager.Set(_fieldStaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Station_StaticVisionSystem, this);
                                            if (ServerParentNamed != null)
                                            {
                                                // When cleared, the old object is also detached from
                                                // the named parent so it is not left behind as an
                                                // orphaned sub-object.
                                                ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
                                            }
                                            _fieldStaticVisionSystem = null;
                                        }

										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
								}
								// this is more specific exceeions that might be thrown by our methods internally
								catch (System.Net.Sockets.SocketException e)
								{
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}
							}
						}
                        transaction.Commit();
					}
				}
			}
		}

		/// <summary >
		/// Gets/registers the Vision System of the Station
		/// </summary >
		/// <remarks />
		[Lookup("VisionSystemTypeList")]
        [Model(false)]
		public VisionSystemType VisionSystemType
		{
			get
			{
				// Undefined is returned when every attempt fails.
				VisionSystemType result = VisionSystemType.Undefined;

				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// check that service is reachable, if not attempt to reconnect
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}

							else
							{
                                // The service returns a plain int that is cast to the enum without
                                // checking it. A value outside the enum passes through unchanged.
                                result = (VisionSystemType) GetChannel().get_VisionSystemType_Int_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						// this is more specific exceeions that might be thrown by our methods internally
						catch (System.Net.Sockets.SocketException e)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									// The enum is sent as its underlying int, the same form the
									// getter expects back.
									GetChannel().set_VisionSystemType_Int_Long(OID_Long, (int)value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
                    transaction.Commit();
				}
			}

		}

		/// <summary >
		/// Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup
		/// </summary >
		/// <remarks />
		[Documentation("Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup")]
		[Model(false)]
		public ArrayList VisionHardwareConfigurationList
		{
			get
			{
				// Null means no session or no successful reply. Callers should not read it as an
				// empty list.
				ArrayList result = null;

				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									// The ArrayList from the service is returned as is, and
									// nothing is cached. Each read makes a new remote call.
									result = GetChannel().get_VisionHardwareConfigurationList_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:System.Collections.ArrayList VisionHardwareConfigurationList: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary >
		/// Gets/sets the Vision Hardware Configuration
		/// </summary >
		/// <remarks />
		[Documentation("Gets/sets the Vision Hardware Configuration")]
		[Model(false)]
		public string VisionHardwareConfiguration
		{
			get
			{
				// Null is also what comes back when the read fails, so it cannot tell an unset
				// configuration from an unreachable service.
				string result = null;

				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									result = GetChannel().get_VisionHardwareConfiguration_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// No check against VisionHardwareConfigurationList is made here. Whatever string
				// is given is sent as is, and null is passed through as null.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									GetChannel().set_VisionHardwareConfiguration_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
                    transaction.Commit();
				}
			}

		}

		/// <summary >
		/// Returns a static string Array of the Hardware versions
		/// </summary >
		/// <remarks />
		[Documentation("Returns a static string Array of the Hardware versions")]
		[Model(false)]
		public ArrayList HardwareVersions
		{
			get
			{
				// Like VisionHardwareConfigurationList, this returns null on failure and fetches a
				// fresh list on every read.
				ArrayList result = null;

				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									result = GetChannel().get_HardwareVersions_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:System.Collections.ArrayList HardwareVersions: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary >
		/// Gets/sets the HardwareVersion object of this placement machine
		/// </summary >
		/// <remarks />
		[Model(false)]
		public string HardwareVersion
		{
			get
			{
				// Null covers no session, retries used up, and no version set.
				string result = null;

				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									result = GetChannel().get_HardwareVersion_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The value is not checked against HardwareVersions before it is sent.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							// check that service is reachable, if not attempt to reconnect
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}

								else
								{
									GetChannel().set_HardwareVersion_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							// this is more specific exceeions that might be thrown by our methods internally
							catch (System.Net.Sockets.SocketException e)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
                    // Commit runs even if the loop ended because the retries ran out, so a write
                    // that never happened is still committed.
                    transaction.Commit();
				}
			}

		}
		#endregion
	}
}
