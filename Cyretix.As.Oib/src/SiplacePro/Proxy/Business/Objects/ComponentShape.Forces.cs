/*
 * Exposes a component shape's force, placement-process and feeder-pitch data as properties and
 * methods that forward each read or write to a remote service through GetChannel, keyed by the
 * object's OID_Long. Properties marked Model(true) keep a local field: their getters return only
 * that field, and their setters push the value to the service, record the old value with
 * RollbackManager and then update the field, all inside a TransactionScope. The other properties
 * and both methods contact the service on every access. Every remote call follows one pattern:
 * lock LockObject, loop up to MaxNumberOfRetryAttempts, run ForceCheckAlive while the session is
 * marked dead, pass communication and socket errors to HandleCommunicationError, and log and
 * rethrow anything else.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Xml.Serialization;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase {

/// <summary>
/// Vacuum force to pick up a component from a feeder (for 0201 components).
/// </summary>
[RangeValue(0.5,15.0)]
[System.ComponentModel.DefaultValue(2)]
[Documentation("Vacuum force to pick up a component from a feeder (for 0201 components).")]
[Model(true)]
	[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double PickupForce {
			// Returns the cached field without contacting the service, so the value only changes
			// when the setter below succeeds or something else assigns the field.
			get {
				return _fieldPickupForce;
			}
			set {
                // The log context wraps the whole setter, so messages from the retry loop carry
                // the property name; the using block disposes it on every exit, including the
                // early return.
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "double PickupForce")) {
				#region Property Code

				// Skips the transaction and the remote call when the cached value already matches.
				// For example, setting 2.0 over a cached 2.0 does nothing. double.Equals also
				// treats NaN as equal to NaN and 0.0 as equal to -0.0.
				if (_fieldPickupForce.Equals(value)) {
					return;
				}

				// The transaction covers the remote write and the rollback record. If an exception
				// is rethrown, Commit is never reached and the scope is disposed uncommitted.
				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					// Attempt counter for this call only. ForceCheckAlive and
					// HandleCommunicationError receive it by ref, so they decide how each failure
					// moves it toward MaxNumberOfRetryAttempts.
					int localConnectionCounter = 0;

					// Holding LockObject across all retries stops another thread from interleaving
					// its own call on this object between the remote write and the cache update.
					lock (LockObject) {

						// Ends by break after a successful call or when the counter reaches the
						// limit. In the second case the field is left unchanged, nothing is thrown
						// here and Commit still runs.
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								// While the session is marked dead and is not initializing, this
								// pass makes no service call; the alive check runs instead and the
								// loop repeats. During initialization the call is attempted even
								// if the session is marked dead.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									// The server is written first, so the rollback record and the
									// field change below happen only after the service accepted
									// the value. An exception here leaves both untouched.
									GetChannel().set_PickupForce_Long(
														this.OID_Long, 
														value
														);					
	

									// Must run before the assignment below, because it stores the
									// still-current old value under ComponentShape_PickupForce so
									// the change can be rolled back.
									RollbackManager.Set(_fieldPickupForce, Proxy.Types.PropertyId.ComponentShape_PickupForce, this);

									_fieldPickupForce = value;

									// A successful call marks the shared session alive again.
									// Later calls on any object using this session then go
									// straight to the service instead of the alive check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								// Communication and socket failures are retried, not thrown. The
								// handler gets the counter by ref and the session, then the loop
								// tries again.
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								// Any other exception is logged with the property name and
								// rethrown at once, which leaves the loop, skips Commit and keeps
								// the cached field unchanged.
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PickupForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				#endregion
                }
			}
		}


/// <summary>
/// Force to place a component on a board.
/// The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N
/// </summary>
[RangeValue(0,100)]
[System.ComponentModel.DefaultValue(2)]
[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N")]
[Model(true)]
		public double Force {
			// Returns the cached field only; no service call is made on read.
			get {
				return _fieldForce;
			}
			set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "double Force")) {
				#region Property Code

				// Same early return as PickupForce: assigning an equal double skips the
				// transaction and the service entirely.
				if (_fieldForce.Equals(value)) {
					return;
				}

				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					int localConnectionCounter = 0;

					lock (LockObject) {

						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									// RangeValue(0,100) is metadata only here. The setter checks
									// no range and sends any double to the service unchanged.
									GetChannel().set_Force_Long(
														this.OID_Long, 
														value
														);					
	

									// Records the previous Force value under ComponentShape_Force
									// before the field is overwritten.
									RollbackManager.Set(_fieldForce, Proxy.Types.PropertyId.ComponentShape_Force, this);

									_fieldForce = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Force: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				#endregion
                }
			}
		}

/// <summary>
/// Force to place a component on a board.
/// The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.
/// </summary>
[RangeValue(0,100)]
[System.ComponentModel.DefaultValue(2)]
[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
[Model(false)]
		public double PlacementForceRaw {
			// No cached field backs this property: each read makes a new service call under the
			// same lock and retry loop.
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "double PlacementForceRaw")) {
				double ret = 0;
				int localConnectionCounter = 0;

				// Without a session no call is made and 0 is returned. 0 is also returned when the
				// retries end without a result, so the result cannot tell these cases apart from a
				// real zero force.
				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// The value comes straight from the service for this OID;
										// nothing is stored locally.
										ret = GetChannel().get_PlacementForceRaw_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
				return ret;
                }
			}
			// This setter has no equality check and records no rollback entry, so every
			// assignment, even of an unchanged value, goes to the service.
			set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "double PlacementForceRaw")) {
				#region Property Code

				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					int localConnectionCounter = 0;

					lock (LockObject) {

						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									GetChannel().set_PlacementForceRaw_Long(
														this.OID_Long, 
														value					
									);
																

									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				// Runs only after the transaction was committed and disposed, so the business-rule
				// hook sees the value as already sent. A rethrown exception skips it.
				OnBusinessRuleCheckSetPlacementForceRaw();

				#endregion
                }
			}
		}

/// <summary>
/// Force to place a component on a board.
/// The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.
/// </summary>
[RangeValue(0,100)]
[System.ComponentModel.DefaultValue(2)]
[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
[Model(false)]
		public int PlacementForceInteger {
			// Same uncached read as PlacementForceRaw, but it uses a separate service call
			// returning an int. The two values are not converted into each other here, and the
			// getter returns 0 without a session.
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "int PlacementForceInteger")) {
				int ret = 0;
				int localConnectionCounter = 0;

				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// A new service call on every read; the int is returned as
										// the service gives it.
										ret = GetChannel().get_PlacementForceInteger_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
				return ret;
                }
			}
			// Writes the int directly to the service with no equality check and no local field or
			// rollback record.
			set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "int PlacementForceInteger")) {
				#region Property Code

				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					int localConnectionCounter = 0;

					lock (LockObject) {

						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									GetChannel().set_PlacementForceInteger_Long(
														this.OID_Long, 
														value					
									);
																

									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				// Integer-specific business-rule hook, called only after the write committed
				// without an exception.
				OnBusinessRuleCheckSetPlacementForceInteger();

				#endregion
                }
			}
		}

/// <summary>
/// Read-only and uncached. The getter returns false when there is no session or when the retries
/// end without a result.
/// </summary>
[Model(false)]
		public Boolean NeedsComponentSensor {
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "bool NeedsComponentSensor")) {
				Boolean ret = false;
				int localConnectionCounter = 0;

				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// Queried from the service on every read.
										ret = GetChannel().get_NeedsComponentSensor_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool NeedsComponentSensor: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
				return ret;
                }
			}
		}

/// <summary>
/// Read-only and uncached. The spelling of the name matches the service method it calls.
/// </summary>
[Model(false)]
		public int[] PredefindedPlacementAccuracyValues {
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "int[] PredefindedPlacementAccuracyValues")) {
				// Working list used only to copy the service array into a new one.
				System.Collections.Generic.List<int> _getValue = null; 
			
				int[] ret = null;
				int[] _value = null;
				int localConnectionCounter = 0;

				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// Stays null when there is no session, when the retries
										// end without a result, or when the service itself returns
										// null.
										_value = GetChannel().get_PredefindedPlacementAccuracyValues_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:int[] PredefindedPlacementAccuracyValues: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
								
				
				if (_value != null && _getValue == null) { // array and list are initialized with null per default
					_getValue = new System.Collections.Generic.List<int>();
					// Copies each element in order, so the returned array is a separate instance
					// from the one the channel produced.
					foreach (var item in _value) {
						_getValue.Add(item);
					}
					// Example: a service result of {1, 5, 10} yields a new array {1, 5, 10}. An
					// empty service array yields an empty array, not null.
					ret = _getValue.ToArray();
				}
				
				
				// Null whenever _value was null; otherwise the copied array.
				return ret;
                }
			}
		}

/// <summary>
/// Read-only and uncached. It returns false without a session or when the retries end without a
/// result.
/// </summary>
[Model(false)]
		public Boolean HasSpecialPlacementProcessWithFixedParameters {
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "bool HasSpecialPlacementProcessWithFixedParameters")) {
				Boolean ret = false;
				int localConnectionCounter = 0;

				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// Fetched from the service on each read; the result is not
										// stored.
										ret = GetChannel().get_HasSpecialPlacementProcessWithFixedParameters_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool HasSpecialPlacementProcessWithFixedParameters: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
				return ret;
                }
			}
		}

/// <summary>
/// Activates the height check in when the component is placed.
/// </summary>
[System.ComponentModel.DefaultValue(false)]
[Documentation("Activates the height check in when the component is placed.")]
[Model(true)]
		public Boolean UsePinInPasteComponentHeightCheck {
			// Returns the cached field only, like the other Model(true) properties.
			get {
				return _fieldUsePinInPasteComponentHeightCheck;
			}
			set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "bool UsePinInPasteComponentHeightCheck")) {
				#region Property Code

				// Assigning the value already cached returns at once, with no transaction and no
				// service call.
				if (_fieldUsePinInPasteComponentHeightCheck.Equals(value)) {
					return;
				}

				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					int localConnectionCounter = 0;

					lock (LockObject) {

						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									// The server is updated before the rollback record and the
									// field, so a failed call leaves local state as it was.
									GetChannel().set_UsePinInPasteComponentHeightCheck_Long(
														this.OID_Long, 
														value
														);					
	

									// Stores the old flag under
									// ComponentShape_UsePinInPasteComponentHeightCheck before the
									// field below is overwritten.
									RollbackManager.Set(_fieldUsePinInPasteComponentHeightCheck, Proxy.Types.PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck, this);

									_fieldUsePinInPasteComponentHeightCheck = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool UsePinInPasteComponentHeightCheck: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				#endregion
                }
			}
		}

/// <summary>
/// Getter is uncached. The setter writes straight to the service without touching any field, so the
/// next get returns whatever the service stored.
/// </summary>
[Model(false)]
		public Boolean HasAlternativePlacementParameters {
			get {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get" + "_" + "bool HasAlternativePlacementParameters")) {
				Boolean ret = false;
				int localConnectionCounter = 0;

				if (SessionInstance != null) {
							
					lock (this.LockObject) {
						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {			
										// Read from the service on every access.
										ret = GetChannel().get_HasAlternativePlacementParameters_Long(this.OID_Long);
								
								SessionInstance.IsServiceAlive = true;
								break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool HasAlternativePlacementParameters: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}
					}
				}
				return ret;
                }
			}
			// No equality check, rollback record or business-rule hook here. Each assignment is
			// one transactional service write.
			set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set" + "_" + "bool HasAlternativePlacementParameters")) {
				#region Property Code

				using (TransactionScope tsc = new TransactionScope(SessionInstance)) {
					int localConnectionCounter = 0;

					lock (LockObject) {

						while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
							try {

								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
								} else {														
									GetChannel().set_HasAlternativePlacementParameters_Long(
														this.OID_Long, 
														value					
									);
																

									SessionInstance.IsServiceAlive = true;
									break;
								}
							} catch (System.ServiceModel.CommunicationException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
							} catch (Exception exc) {
								Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool HasAlternativePlacementParameters: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
								throw;
							}
						}						
					}

					tsc.Commit();
				}

				#endregion
                }
			}
		}



		/// <summary>
		/// Asks the service for this shape's effective tape feeder pitch for the given reserve
		/// type. The reserve type is sent only by its OID.
		/// </summary>
		public int RetrieveEffectiveTapeFeederPitch(TapeFixedReserveType pTapeFixedReserveType) {
        using (new Common.Utilities.Log4NetRuntimeContextScope("RetrieveEffectiveTapeFeederPitch_Long")) {
            try {
                // A null reserve type becomes a null OID instead of throwing, so the service is
                // called without a reserve type.
                long? pTapeFixedReserveTypeOID = (null == pTapeFixedReserveType ? (long?) null : pTapeFixedReserveType.OID_Long);
                int retInt = default(int);
                int localConnectionCounter = 0;

                // Unlike the getters, this method has no SessionInstance null check before taking
                // the lock and entering the loop.
                lock (LockObject) {
                    while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {

                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
                            } else {
                                // This shape's OID and the optional reserve-type OID are the only
                                // data sent; the pitch is returned by the service.
                                retInt = GetChannel().RetrieveEffectiveTapeFeederPitch_Long(
                                    this.OID_Long,
                                        pTapeFixedReserveTypeOID
                                        );

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
                        } catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
                        }
                    }
                }
                // Returns 0 if the retries end without a successful call.
                return retInt;
			} catch (Exception exc) {
				// Sees any exception that escapes the loop, including ones from the retry helpers.
				// It logs with the method name and rethrows the exception unchanged.
				Common.Proxy.Logging.Logger.DoLog("ComponentShape.RetrieveEffectiveTapeFeederPitch(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
				throw;
			}
        }
		}


		/// <summary>
		/// Fetches this shape's body length from the service on each call; nothing is cached.
		/// </summary>
		public double GetBodyLength() {
        using (new Common.Utilities.Log4NetRuntimeContextScope("GetBodyLength_Long")) {
            try {
                double retDouble = default(double);
                int localConnectionCounter = 0;

                lock (LockObject) {
                    while (localConnectionCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {

                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localConnectionCounter);
                            } else {
                                // Only this shape's OID is sent; the length comes back as a
                                // double.
                                retDouble = GetChannel().GetBodyLength_Long(
                                    this.OID_Long
                                        );

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
                        } catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref localConnectionCounter, e, SessionInstance);
                        }
                    }
                }
                // Returns 0.0 when the retries end without a successful call.
                return retDouble;
			} catch (Exception exc) {
				// Communication and socket errors are retried inside the loop. Any other exception
				// reaching here is logged and rethrown.
				Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetBodyLength(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc, new object[0]);
				throw;
			}
        }
		}

	} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape
}
