/*
 * Exposes a station's host name, whisper-down-the-line flag, station type and several option flags
 * as properties whose values come from, or are sent to, a remote service channel keyed by the
 * station's OID_Long. Every accessor runs the same loop while holding LockObject: if the session
 * is flagged dead and not initializing, it asks ReliableChannelHelper.ForceCheckAlive to re-check;
 * otherwise it makes the channel call, marks the service alive and breaks. Communication and
 * socket errors go to HandleCommunicationError and the loop continues, while any other exception
 * is logged and rethrown. Setters wrap this loop in a TransactionScope that is committed after the
 * lock is released.
 */
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using directives
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using System.ServiceModel;
	using System.Net.Sockets;
	using System;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using System.ComponentModel;
	using Cyretix.As.Oib.Common.Proxy.Logging;
		#endregion // Using directives


	/// <summary>
	/// Machine - this class represents a station and defines the machine configuration of type <see href="T:Siemens.SiplaceConfiguration.Data.BusinessObjects.Station"></see> and is itself of type <see href="T:Siemens.SiplaceConfiguration.Data.BusinessObjects.Station"></see>.</summary>
	public sealed partial class Station 
		: ServerObjectBase
		, IDownloadableDevice
		, IStation
		, IRestrictionTargetBase
		
	{

		#region Public Properties

		/// <summary>
		/// The host name is cached in _fieldIPName. The getter returns that cache, and the setter
		/// sends a changed value to the service before updating the cache.
		/// </summary>
		[
			/// <summary>
			/// Station computer or 'Host' name.</summary>

			Documentation("Station computer or 'Host' name."),
			Model(true),
			DefaultValue(""),
			RangeValue(50),
			PropertyStereoType(PropertyType.Primitive),
		]
		public String IPName
		{
			// No remote call happens here, so the value is whatever the last successful set left
			// in the backing field.
			get
			{
				return _fieldIPName;
			}
				set
			{
				using (new Log4NetRuntimeContextScope("set_string IPName"))
				{
					// Assigning the current value returns at once, so no transaction, channel call
					// or rollback entry is created. For example, setting "HOST1" twice makes only
					// one remote call.
					if  (_fieldIPName.Equals(value) )
					{
						return;
					}
				// The scope is created with the shared session and committed only after the retry
				// loop finishes. An exception thrown out of the loop leaves the using block
				// without reaching Commit.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// The loop ends only on a successful break or when retryCount reaches
					// MaxNumberOfRetryAttempts. This setter never increments retryCount itself; it
					// is passed by reference to the ReliableChannelHelper calls.
					int retryCount = 0;
					// Holding LockObject for the whole loop keeps the remote call, the rollback
					// registration and the field update together for this object across threads.
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try { 

				                // While the session is marked as not alive outside initialization,
				                // this pass skips the channel and only re-checks liveness, then
				                // loops to try again.
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				                }
				                else
				                {
									// The remote set comes first. If it throws, the rollback entry
									// and the field update below are skipped, so the cache and the
									// rollback record still match the last value the service
									// accepted.
									GetChannel().set_IPName_Long(OID_Long, value); 
									// The old value is handed to RollbackManager before it is
									// overwritten, under the Station_IPName id, so a rollback can
									// restore it.
									RollbackManager.Set(_fieldIPName, PropertyId.Station_IPName, this);
									_fieldIPName = value; 
				                    // Marking the service alive after a successful call lets later
				                    // accessors on this session skip the liveness check.
				                    SessionInstance.IsServiceAlive = true;
				                    break;
			                    }
							} 
				            catch (CommunicationException ex)
				            {
				                // Channel-level failures do not escape here; the helper receives
				                // retryCount by reference, and the loop decides whether another
				                // attempt is left.
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
				            catch (SocketException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
							catch(Exception ex)
							{
								// Errors other than communication and socket errors are logged
								// with the property name and rethrown unchanged, which abandons
								// the transaction without committing.
								Logger.DoLog("Station:string IPName: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
			            }
					}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Same cached-field pattern as IPName: the getter reads _fieldWhisperDownTheLine, and the
		/// setter pushes changes through the channel with a rollback entry.
		/// </summary>
		[
			/// <summary>
			/// Specify if the machine is in the 'Whisper-down-the-line' mode</summary>

			Documentation("Specify if the machine is in the 'Whisper-down-the-line' mode"),
			Model(true),
			DefaultValue(false),
		]
		public bool WhisperDownTheLine
		{
			get
			{
				// Returns the cached flag without contacting the service.
				return _fieldWhisperDownTheLine;
			}
				set
			{
				using (new Log4NetRuntimeContextScope("set_bool WhisperDownTheLine"))
				{
					// An unchanged assignment returns before any transaction or remote call.
					if  (_fieldWhisperDownTheLine.Equals(value) )
					{
						return;
					}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try { 

				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				                }
				                else
				                {
									// As with IPName, the channel set precedes the rollback
									// registration and the field write, so a failing call leaves
									// both untouched.
									GetChannel().set_WhisperDownTheLine_Long(OID_Long, value); 
									RollbackManager.Set(_fieldWhisperDownTheLine, PropertyId.Station_WhisperDownTheLine, this);
									_fieldWhisperDownTheLine = value; 
				                    SessionInstance.IsServiceAlive = true;
				                    break;
			                    }
							} 
				            catch (CommunicationException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
				            catch (SocketException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
							catch(Exception ex)
							{
								Logger.DoLog("Station:bool WhisperDownTheLine: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
			            }
					}
						// Committed after the retry loop and the lock are done.
						transactionScope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Not cached: the getter asks the service each time, and the setter allows only a single
		/// assignment from no type to a type.
		/// </summary>
		[
			/// <summary>
			/// Specify the station type</summary>

			Model(false),
			DefaultValue((string)null),
		]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType Type
		{
			get
			{
				// Both locals start as null, so a station with no type on the service side yields
				// null.
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.StationType Type"))
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType proxyInstance = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType objectData = null;
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
			                try
			                {
				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				                }
				                else
				                {
									// Fetches the type's contract data from the channel; this data
									// is then mapped to a proxy object below.
									objectData = GetChannel().get_TypeNi_Long(OID_Long);
			                        SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
				            catch (CommunicationException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
				            catch (SocketException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
							catch(Exception ex)
							{
								Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
			            }
					}
					// When the service returned data, GetOrCreateStatic turns it into the
					// StationType proxy for this session. A null response skips this and null is
					// returned.
					if (objectData != null)
					{
						proxyInstance = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType>(SessionInstance, objectData);
					}
					return proxyInstance;
				}
			}
				set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.StationType Type"))
				{
					// Reading this.Type makes a full remote fetch, so the setter costs at least
					// one round trip even when nothing changes.
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType currentType = this.Type;
					// Returns early when the value matches the current type, including when both
					// are null, so setting an unchanged type is a no-op rather than an error.
					if ((currentType != null && currentType.Equals(value)) || (currentType == null && value == null))
					{
						return;
					}
					// The new type is checked against this object's session before anything is
					// sent.
					ValidateObjectSessionInstances(value);
					// Fetches the type again; if one is already set and differs from the new
					// value, the assignment is rejected. For example, changing a station from type
					// A to type B throws here instead of calling the service.
					if (this.Type != null) 
					{
						throw new ArgumentException("Attempting to re-initialize object type [" + "Station" + "] error. This type of object can only be initialized once.");
					}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
										 // A non-null value is sent by reference using the other
										 // object's OID_Long rather than as data. No cached field
										 // or rollback entry is kept for this property.
										 if (value != null)
										{
											GetChannel().set_TypeRef_Long(this.OID_Long, value.OID_Long);
										}
										else
										{
											GetChannel().set_Type_Long(this.OID_Long, null);
										}
				                    SessionInstance.IsServiceAlive = true;
				                    break;
			                    }
				            }
				            catch (CommunicationException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
				            catch (SocketException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
							catch(Exception ex)
							{
								Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
			            }
					}
						// Committed once the retry loop ends and the lock is released.
						transactionScope.Commit();
					}
				}
			}
		}

		[
			/// <summary>
			/// Specify if the machine supports the 'whisper-down-the-line' mode.</summary>

			Documentation("Specify the station type"),
			Model(false),
			// SPI Model Editor
			SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
			TypeConverter(typeof(ExpandableObjectConverter)),
		]
		public bool SupportsWisperingDownTheLine
		{
			get
			{
				// Read-only flag fetched from the service on each access; nothing is cached.
				using (new Log4NetRuntimeContextScope("get_bool SupportsWisperingDownTheLine"))
				{
					// With no session, the method skips the lock and loop entirely and returns
					// false, so false can mean either unsupported or no session.
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Only a successful call sets result; the service's answer
										// is returned as-is.
										result = GetChannel().get_SupportsWisperingDownTheLine_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool SupportsWisperingDownTheLine: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					// If the loop ends without a successful call and without an exception
					// escaping, the default false is returned.
					return result;
				}
			}
		}

		[
			/// <summary>
			/// Specify if the machine supports pcb barcode readers.</summary>

			Model(false),
		]
		public bool SupportsPCBBarcode
		{
			// Same read-only remote pattern: false without a session, otherwise the service's
			// answer for this station.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool SupportsPCBBarcode"))
				{
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The barcode support flag comes straight from the channel
										// by OID_Long.
										result = GetChannel().get_SupportsPCBBarcode_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool SupportsPCBBarcode: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					// Stays false unless a channel call succeeded.
					return result;
				}
			}
		}

		[
			/// <summary>
			/// Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.</summary>

			Documentation("Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer."),
			Model(false),
			DefaultValue(false),
		]
		public bool AllowPerPocketRev12NozzleChanger
		{
			// A remote-backed flag with both getter and setter, and no local cache.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool AllowPerPocketRev12NozzleChanger"))
				{
					bool result = false;
					int retryCount = 0;
					// A null session yields false without taking the lock.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Each read goes to the channel, so a value just written
										// is visible only through the service.
										result = GetChannel().get_AllowPerPocketRev12NozzleChanger_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
				// The setter has no equality check, backing field or rollback entry, so every
				// assignment, including an unchanged one, makes a remote call inside a
				// transaction.
				set
			{
				using (new Log4NetRuntimeContextScope("set_bool AllowPerPocketRev12NozzleChanger"))
				{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try { 

				                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				                {
				                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
				                }
				                else
				                {
									// The service call is the only effect; on success the loop
									// breaks and the transaction is committed below.
									GetChannel().set_AllowPerPocketRev12NozzleChanger_Long(OID_Long, value); 
				                    SessionInstance.IsServiceAlive = true;
				                    break;
			                    }
							} 
				            catch (CommunicationException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
				            catch (SocketException ex)
				            {
				                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				            }
							catch(Exception ex)
							{
								Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
			            }
					}
						// Committed after the loop regardless of how many attempts ran.
						transactionScope.Commit();
					}
				}
			}
		}
		[
			/// <summary>
			/// This property is read-only and returns if the machine object instance has a 'Long Board' option installed or not.</summary>

			Model(false),
		]
		public bool IsLongBoardOptionSupported
		{
			// Read-only option flag queried from the service per access; false when there is no
			// session.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool IsLongBoardOptionSupported"))
				{
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Long-board option support as reported by the service for
										// this station.
										result = GetChannel().get_IsLongBoardOptionSupported_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool IsLongBoardOptionSupported: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
		}
		[
			/// <summary>
			/// This property is read-only and returns if the machine object instance has an 'Alternative Components' option installed or not.</summary>

			Model(false),
		]
		public bool IsAlternativeComponentsOptionSupported
		{
			// Read-only remote flag for the alternative-components option, following the same
			// false-without-session rule.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool IsAlternativeComponentsOptionSupported"))
				{
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The value comes from the channel each time, so repeated
										// reads each cost a round trip.
										result = GetChannel().get_IsAlternativeComponentsOptionSupported_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool IsAlternativeComponentsOptionSupported: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
		}
		[
			/// <summary>
			/// This property is read-only and returns if the machine has per pocket setting enabled for Apollo revision 12 nozzle changer.</summary>

			Model(false),
		]
		public bool IsOptionalRev12NozzleChangerPerPocket
		{
			// Read-only remote flag; false when there is no session or no call succeeded.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool IsOptionalRev12NozzleChangerPerPocket"))
				{
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Queried per access under LockObject, like the other
										// option flags.
										result = GetChannel().get_IsOptionalRev12NozzleChangerPerPocket_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool IsOptionalRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return result;
				}
			}
		}
		[
			/// <summary>
			/// This property is read-only and returns if the machine has per pocket setting for always enabled for Apollo revision 12 nozzle changer.</summary>

			Model(false),
		]
		public bool IsAlwaysRev12NozzleChangerPerPocket
		{
			// Read-only remote flag, separate from IsOptionalRev12NozzleChangerPerPocket; each has
			// its own channel call.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool IsAlwaysRev12NozzleChangerPerPocket"))
				{
					bool result = false;
					int retryCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Fetched from the service with this station's OID_Long; a
										// successful call marks the session alive before breaking.
										result = GetChannel().get_IsAlwaysRev12NozzleChangerPerPocket_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("Station:bool IsAlwaysRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					// Returns the service's answer, or false if no call succeeded.
					return result;
				}
			}
		}
		#endregion // Public Properties

	}

}
