/*
 * Client-side proxy for a nozzle-settings object whose authoritative copy lives on a server
 * reached through the IAdvancedNozzleSettings channel. Each model property keeps a local field
 * that its getter returns directly. Its setter sends the new value to the server under a
 * TransactionScope and the object's lock, retrying on CommunicationException and SocketException,
 * then records the old value with RollbackManager and updates the field. Fields are filled in bulk
 * by LoadData (from the constructors, Reload and LoadDataFromBase), kept current by server create,
 * update and delete notifications, and put back by IUndo.Undo. One aggregated
 * ComponentSensorSettings child is handled here, and the search and enumeration methods visit that
 * child before handing over to the On... hook methods.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Attribute = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy object representing Cyretix.As.Oib.SiplacePro.Server.Core.Business.Objects.AdvancedNozzleSettings
	/// </summary>
	[Serializable]
	public sealed partial class AdvancedNozzleSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Primitive Properties


		/// <summary>
		/// Local copy of the server's DeltaZHeight, and the only thing the getter reads. It changes
		/// through the setter, LoadData, update notifications and Undo, so it can lag the server
		/// until one of those runs. The initial 0 matches the DefaultValue attribute and is what
		/// callers see if no data is ever loaded into this instance.
		/// </summary>
		private double _fieldDeltaZHeight = 0;

		/// <summary>
		/// Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion on the tip. (e.g. used for MELF components)
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[RangeValue(-50,50)]
		[Attribute.Documentation("Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion on the tip. (e.g. used for MELF components)")]
		public double DeltaZHeight
		{
			// Returns the cached field without a server round trip, lock or retry. A value changed
			// on the server becomes visible here only after ProcessUpdateNotification or Reload
			// has run.
			get
			{
				return _fieldDeltaZHeight;
			}

			// Equality uses double.Equals, not ==, so assigning NaN when the field already holds
			// NaN returns early (NaN.Equals(NaN) is true), and 0.0 against -0.0 also counts as no
			// change. An early return opens no transaction and records no rollback entry.
			// RangeValue(-50,50) is only an attribute; nothing in this setter compares value
			// against it, so 75.0 is sent to the server as 75.0.
			set
			{
				// skip work if no change
				if (_fieldDeltaZHeight.Equals(value))
					return; 
				
				// The scope is opened before the lock and committed after the lock is released.
				// Commit is reached only when the loop finishes without a rethrown exception; an
				// exception escaping the catch-all below leaves the using block through Dispose
				// with no Commit.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Counter passed by ref into ReliableChannelHelper, which decides how far it
					// moves on each failure; the loop stops once it reaches
					// SessionInstance.MaxNumberOfRetryAttempts.
					int retryCount = 0;


					// Holding LockObject across the server call and the field write keeps any
					// other code on this object that takes the same lock, such as LoadData, Reload
					// or another setter, from interleaving with this update.
					lock (LockObject)
					{
						// If retryCount reaches the maximum before a successful call, the loop
						// ends with the field unchanged and execution still falls through to
						// scope.Commit.
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// While the session is marked not alive and is not initializing,
								// this pass only asks ForceCheckAlive to probe the connection and
								// sends nothing; the value goes out on a later pass once the
								// condition no longer holds. During initialization the server call
								// is attempted even when IsServiceAlive is false.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_DeltaZHeight_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldDeltaZHeight, PropertyId.AdvancedNozzleSettings_DeltaZHeight, this); 
									// and store new value
									_fieldDeltaZHeight = value; 

									// Reached only after the server call, the rollback record and
									// the field write have all succeeded, in that order. If
									// set_DeltaZHeight_Long throws, RollbackManager gets no entry
									// and the field keeps its old value, so the cached value never
									// runs ahead of the server. A success also marks the session
									// alive again for every other caller that checks
									// IsServiceAlive.
									SessionInstance.IsServiceAlive = true;
									// Leaves the retry loop; without it the same value would be
									// sent again on every pass until the retry limit was reached.
									break;
								}
							}
							catch (CommunicationException e)
							{
								// Transport failures are not rethrown: HandleCommunicationError
								// receives retryCount by ref and the loop goes round again, so one
								// assignment may reach the server call several times.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								// A SocketException gets exactly the same handling as a
								// CommunicationException.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Any other exception is logged with the type and property name
								// and rethrown, abandoning the retry loop and skipping
								// scope.Commit.
								Logger.DoLog("AdvancedNozzleSettings:double DeltaZHeight: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits the transaction scope that covers whatever rollback entry was
					// recorded inside the loop.
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Cached reference-run angle. Its RangeValue of ±2π (about ±6.2832) spans one full turn
		/// either way, the same span ReferenceRunAngleDegrees declares as ±360. Default 0.
		/// </summary>
		private double _fieldReferenceRunAngle = 0;

		/// <summary>
		/// Defines the angle to which the nozzle is rotated during reference run
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[RangeValue(-Math.PI * 2,Math.PI * 2)]
		[Attribute.Documentation("Defines the angle to which the nozzle is rotated during reference run")]
		public double ReferenceRunAngle
		{
			// Returns the cached value; writes made through ReferenceRunAngleDegrees do not touch
			// this field, so it changes only through this setter, LoadData, notifications or Undo.
			get
			{
				return _fieldReferenceRunAngle;
			}

			// Same sequence as the DeltaZHeight setter: double.Equals short-circuit, server call,
			// rollback record under PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, then the
			// field write.
			set
			{
				// skip work if no change
				if (_fieldReferenceRunAngle.Equals(value))
					return; 
				
				// A rethrown exception from the catch-all leaves this scope without Commit, as in
				// the DeltaZHeight setter.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						// Bounded by the same session-wide MaxNumberOfRetryAttempts used by every
						// server call in this class.
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// The raw double is sent as given; no normalisation into the ±2π
								// range happens here, so 7.0 goes to the server as 7.0.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ReferenceRunAngle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldReferenceRunAngle, PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, this); 
									// and store new value
									_fieldReferenceRunAngle = value; 

									// Set only after set_ReferenceRunAngle_Long returned and the
									// field was updated.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								// Retries after a transport failure resend the same value, since
								// value is unchanged between passes.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// The message names the type, value type and property so a log
								// entry identifies which setter failed.
								Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngle: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit after the lock is released, as in the other setters.
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Cached flag with default false; bool.Equals in the setter means assigning the current
		/// true or false again does no server work.
		/// </summary>
		private bool _fieldReducedDurationPlaceDown = false;

		/// <summary>
		/// Reduce the duration of the nozzle in lower position, while placing a component. This increases the performance of the station, but can lead to placement errors. Use this only on small nozzles.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Reduce the duration of the nozzle in lower position, while placing a component. This increases the performance of the station, but can lead to placement errors. Use this only on small nozzles.")]
		public bool ReducedDurationPlaceDown
		{
			// No server access; the cached flag is returned as is.
			get
			{
				return _fieldReducedDurationPlaceDown;
			}

			// Same sequence as the DeltaZHeight setter, with the rollback record kept under
			// PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown.
			set
			{
				// skip work if no change
				if (_fieldReducedDurationPlaceDown.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// Alive check first; a pass spent on ForceCheckAlive sends nothing
								// for this flag.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ReducedDurationPlaceDown_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldReducedDurationPlaceDown, PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, this); 
									// and store new value
									_fieldReducedDurationPlaceDown = value; 

									// Reached only when set_ReducedDurationPlaceDown_Long, the
									// rollback record and the field write all succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Non-transport errors end the assignment here with the cached
								// flag unchanged.
								Logger.DoLog("AdvancedNozzleSettings:bool ReducedDurationPlaceDown: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Cached flag with default false, sent to the server by its setter like the other
		/// primitives.
		/// </summary>
		private bool _fieldDisableAutomaticNozzleChange = false;

		/// <summary>
		/// Disables the automatic nozzle change at the station. This is mandatory for special nozzles which can't be put in the nozzle changer.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Disables the automatic nozzle change at the station. This is mandatory for special nozzles which can't be put in the nozzle changer.")]
		public bool DisableAutomaticNozzleChange
		{
			// Returns the cached flag without contacting the server.
			get
			{
				return _fieldDisableAutomaticNozzleChange;
			}

			// Same sequence as the DeltaZHeight setter; the old flag is recorded under
			// PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange before the field
			// changes.
			set
			{
				// skip work if no change
				if (_fieldDisableAutomaticNozzleChange.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// The same alive check gates the server call; during
								// initialization the call is attempted regardless.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_DisableAutomaticNozzleChange_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldDisableAutomaticNozzleChange, PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, this); 
									// and store new value
									_fieldDisableAutomaticNozzleChange = value; 

									// Success path only; a transport failure never reaches this
									// line.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown so the caller sees the failure; the
								// transaction is left uncommitted.
								Logger.DoLog("AdvancedNozzleSettings:bool DisableAutomaticNozzleChange: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int although documented as a bit set; this class never inspects
		/// individual bits, it only compares whole values with int.Equals and passes them to the
		/// server unchanged. Default 0.
		/// </summary>
		private int _fieldComponentPresenceCheckMode = 0;

		/// <summary>
		/// Defines the presence check mode. Bit set of ComponentPresenceChecking
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Attribute.Documentation("Defines the presence check mode. Bit set of ComponentPresenceChecking")]
		public int ComponentPresenceCheckMode
		{
			// Returns the cached int with no server access.
			get
			{
				return _fieldComponentPresenceCheckMode;
			}

			// Same sequence as the DeltaZHeight setter; any int is sent, since no RangeValue is
			// declared for this property.
			set
			{
				// skip work if no change
				if (_fieldComponentPresenceCheckMode.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// A pass taken by ForceCheckAlive leaves the mode unchanged.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ComponentPresenceCheckMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldComponentPresenceCheckMode, PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, this); 
									// and store new value
									_fieldComponentPresenceCheckMode = value; 

									// Reached only after set_ComponentPresenceCheckMode_Long, the
									// rollback record and the field write succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Other exceptions end the retry loop here and propagate to the
								// caller.
								Logger.DoLog("AdvancedNozzleSettings:int ComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Absence-check counterpart of ComponentPresenceCheckMode: an int with default 0, compared
		/// and sent as a whole value.
		/// </summary>
		private int _fieldComponentAbsenceCheckMode = 0;

		/// <summary>
		/// Defines the absence check mode. Bit set of ComponentPresenceChecking
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Attribute.Documentation("Defines the absence check mode. Bit set of ComponentPresenceChecking")]
		public int ComponentAbsenceCheckMode
		{
			// Returns the cached int with no server access.
			get
			{
				return _fieldComponentAbsenceCheckMode;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode as the rollback key.
			set
			{
				// skip work if no change
				if (_fieldComponentAbsenceCheckMode.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ComponentAbsenceCheckMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldComponentAbsenceCheckMode, PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, this); 
									// and store new value
									_fieldComponentAbsenceCheckMode = value; 

									// Success path only; the field already holds the new mode at
									// this point.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Rethrown after logging, so the transaction scope is disposed
								// without Commit.
								Logger.DoLog("AdvancedNozzleSettings:int ComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Starts at 100, milliseconds per its documentation, rather than 0, matching
		/// DefaultValue(100); the RangeValue upper bound of 100000 ms is 100 seconds. Whether it
		/// takes effect depends on OverwriteComponentPickupWaitingTime, which this class stores
		/// separately and never consults.
		/// </summary>
		private int _fieldComponentPickupWaitingTime = 100;

		/// <summary>
		/// Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPickupWaitingTime.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(100)]
		[RangeValue(0,100000)]
		[Attribute.Documentation("Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPickupWaitingTime.")]
		public int ComponentPickupWaitingTime
		{
			// Returns the cached waiting time; an instance that never loaded data reports 100.
			get
			{
				return _fieldComponentPickupWaitingTime;
			}

			// Same sequence as the DeltaZHeight setter. RangeValue(0,100000) is not checked here,
			// so a negative value such as -1 is sent as it stands.
			set
			{
				// skip work if no change
				if (_fieldComponentPickupWaitingTime.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// Alive check before any network call, as in every other accessor.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ComponentPickupWaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldComponentPickupWaitingTime, PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, this); 
									// and store new value
									_fieldComponentPickupWaitingTime = value; 

									// Reached only after set_ComponentPickupWaitingTime_Long, the
									// rollback record and the field write all succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the cached waiting time stays at its
								// previous value.
								Logger.DoLog("AdvancedNozzleSettings:int ComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Place-side counterpart of ComponentPickupWaitingTime: default 100 ms, declared range 0
		/// to 100000 ms (100 s), applied only if OverwriteComponentPlaceWaitingTime is set, which
		/// this class keeps as an independent field.
		/// </summary>
		private int _fieldComponentPlaceWaitingTime = 100;

		/// <summary>
		/// Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPlaceWaitingTime
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(100)]
		[RangeValue(0,100000)]
		[Attribute.Documentation("Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPlaceWaitingTime")]
		public int ComponentPlaceWaitingTime
		{
			// Returns the cached waiting time; 100 until data is loaded or a value is set.
			get
			{
				return _fieldComponentPlaceWaitingTime;
			}

			// Same sequence as the DeltaZHeight setter; the declared range is not enforced here.
			set
			{
				// skip work if no change
				if (_fieldComponentPlaceWaitingTime.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_ComponentPlaceWaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldComponentPlaceWaitingTime, PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, this); 
									// and store new value
									_fieldComponentPlaceWaitingTime = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Non-transport failures are logged and rethrown without further
								// retries.
								Logger.DoLog("AdvancedNozzleSettings:int ComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Stored independently of the AdvancedComponentSensorSettings reference: clearing the
		/// child does not clear this flag, and setting this flag creates no child. Only the chained
		/// constructors that take objAdvancedComponentSensorSettings derive it, as
		/// objAdvancedComponentSensorSettings != null.
		/// </summary>
		private bool _fieldHasAdvancedComponentSensorSettings = false;

		/// <summary>
		/// Specifies if the nozzle type has advanced component sensor settings
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Specifies if the nozzle type has advanced component sensor settings")]
		public bool HasAdvancedComponentSensorSettings
		{
			// Returns the cached flag, not a check of whether a child object is present.
			get
			{
				return _fieldHasAdvancedComponentSensorSettings;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings as the rollback
			// key.
			set
			{
				// skip work if no change
				if (_fieldHasAdvancedComponentSensorSettings.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_HasAdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldHasAdvancedComponentSensorSettings, PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, this); 
									// and store new value
									_fieldHasAdvancedComponentSensorSettings = value; 

									// Reached only after the server call, rollback record and
									// field write succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the flag keeps its previous value.
								Logger.DoLog("AdvancedNozzleSettings:bool HasAdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// No backing field and Model(false): both accessors go to the server on every access,
		/// under the lock and the same retry loop as the cached properties.
		/// </summary>
		[Model(false)]
		[DefaultValue(0)]
		[RangeValue(-360,360)]
		[Attribute.Documentation("Defines the angle (in degrees) to which the nozzle is rotated during reference run")]
		public double ReferenceRunAngleDegrees
		{
			// Unlike the cached getters this one contacts the server. It returns 0 when
			// SessionInstance is null and also 0 when the retry limit is reached without a
			// successful call, so a 0 result cannot be told apart from a real zero angle.
			get
			{
				// Starting value that is returned unchanged on every path that does not reach a
				// successful server call.
				double returnValue = 0;
				int retryCount = 0;


				// Without a session the loop is skipped and the initial 0 is returned.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								// Even a read waits for ForceCheckAlive when the session is marked
								// down.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// The degree value comes from the server; this class does no
									// conversion from _fieldReferenceRunAngle.
									returnValue = GetChannel().get_ReferenceRunAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);	

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// A read failure other than a transport error propagates to the
								// caller instead of returning 0.
								Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				
				// Either the server's value or 0, as described above.
				return returnValue;
			}

			// No equality short-circuit, no RollbackManager entry and no local field: every
			// assignment is sent, even a repeat of the current value. _fieldReferenceRunAngle is
			// not touched here, so ReferenceRunAngle keeps its old cached value until an update
			// notification or Reload brings the new one.
			set
			{
				// The scope is opened even though this setter records nothing with
				// RollbackManager.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// Value is sent as given; RangeValue(-360,360) is not checked
									// here.
									GetChannel().set_ReferenceRunAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged with the same message text as the getter, so the log
								// alone does not tell a failed read from a failed write.
								Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits a scope in which this setter recorded no rollback entry of its own.
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// According to its documentation, when true the nozzle's ComponentAbsenceCheckMode
		/// overrides the component shape's setting. The two properties are set independently here,
		/// so turning on the override does not change the mode value.
		/// </summary>
		private bool _fieldOverwriteComponentAbsenceCheckMode = false;

		/// <summary>
		/// Indicates whether the nozzle component absence checking mode is overwriting the setting in the component shape
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Indicates whether the nozzle component absence checking mode is overwriting the setting in the component shape")]
		public bool OverwriteComponentAbsenceCheckMode
		{
			// Returns the cached flag.
			get
			{
				return _fieldOverwriteComponentAbsenceCheckMode;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode as the rollback
			// key.
			set
			{
				// skip work if no change
				if (_fieldOverwriteComponentAbsenceCheckMode.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_OverwriteComponentAbsenceCheckMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldOverwriteComponentAbsenceCheckMode, PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, this); 
									// and store new value
									_fieldOverwriteComponentAbsenceCheckMode = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the transaction is not committed.
								Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Presence-check counterpart of OverwriteComponentAbsenceCheckMode, paired with
		/// ComponentPresenceCheckMode but stored and sent independently of it.
		/// </summary>
		private bool _fieldOverwriteComponentPresenceCheckMode = false;

		/// <summary>
		/// Indicates whether the nozzle component prensence checking mode is overwriting the setting in the component shape
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Indicates whether the nozzle component prensence checking mode is overwriting the setting in the component shape")]
		public bool OverwriteComponentPresenceCheckMode
		{
			// Returns the cached flag.
			get
			{
				return _fieldOverwriteComponentPresenceCheckMode;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode as the
			// rollback key.
			set
			{
				// skip work if no change
				if (_fieldOverwriteComponentPresenceCheckMode.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_OverwriteComponentPresenceCheckMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldOverwriteComponentPresenceCheckMode, PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, this); 
									// and store new value
									_fieldOverwriteComponentPresenceCheckMode = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the flag keeps its previous value.
								Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Switch for ComponentPickupWaitingTime according to its documentation; this class never
		/// reads the two together, so each must be set on its own.
		/// </summary>
		private bool _fieldOverwriteComponentPickupWaitingTime = false;

		/// <summary>
		/// Determines if the Pickup waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPickupWaitingTime.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Determines if the Pickup waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPickupWaitingTime.")]
		public bool OverwriteComponentPickupWaitingTime
		{
			// Returns the cached flag.
			get
			{
				return _fieldOverwriteComponentPickupWaitingTime;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime as the
			// rollback key.
			set
			{
				// skip work if no change
				if (_fieldOverwriteComponentPickupWaitingTime.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_OverwriteComponentPickupWaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldOverwriteComponentPickupWaitingTime, PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, this); 
									// and store new value
									_fieldOverwriteComponentPickupWaitingTime = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown without further retries.
								Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Switch for ComponentPlaceWaitingTime according to its documentation; stored and sent
		/// independently of the time value.
		/// </summary>
		private bool _fieldOverwriteComponentPlaceWaitingTime = false;

		/// <summary>
		/// Determines if the place waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPlaceWaitingTime.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Determines if the place waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPlaceWaitingTime.")]
		public bool OverwriteComponentPlaceWaitingTime
		{
			// Returns the cached flag.
			get
			{
				return _fieldOverwriteComponentPlaceWaitingTime;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime as the rollback
			// key.
			set
			{
				// skip work if no change
				if (_fieldOverwriteComponentPlaceWaitingTime.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_OverwriteComponentPlaceWaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldOverwriteComponentPlaceWaitingTime, PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, this); 
									// and store new value
									_fieldOverwriteComponentPlaceWaitingTime = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the transaction is not committed.
								Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Cached flag with default false, sent to the server by its setter like the other
		/// primitives.
		/// </summary>
		private bool _fieldDeactivateMechanicalCentering = false;

		/// <summary>
		/// Deactivates the mechanical centring of a nozzle type. (e.g. grippers will be destroyed when pressed in the center hole)
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Deactivates the mechanical centring of a nozzle type. (e.g. grippers will be destroyed when pressed in the center hole)")]
		public bool DeactivateMechanicalCentering
		{
			// Returns the cached flag.
			get
			{
				return _fieldDeactivateMechanicalCentering;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering as the rollback key.
			set
			{
				// skip work if no change
				if (_fieldDeactivateMechanicalCentering.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_DeactivateMechanicalCentering_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldDeactivateMechanicalCentering, PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, this); 
									// and store new value
									_fieldDeactivateMechanicalCentering = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the flag keeps its previous value.
								Logger.DoLog("AdvancedNozzleSettings:bool DeactivateMechanicalCentering: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Cached flag with default false; the last of the fifteen primitives copied by LoadData
		/// and restored by Undo.
		/// </summary>
		private bool _fieldDeactivateExternalAirBlastRemoval = false;

		/// <summary>
		/// Deactivates the external air blast removal function at the centering station.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Attribute.Documentation("Deactivates the external air blast removal function at the centering station.")]
		public bool DeactivateExternalAirBlastRemoval
		{
			// Returns the cached flag.
			get
			{
				return _fieldDeactivateExternalAirBlastRemoval;
			}

			// Same sequence as the DeltaZHeight setter, with
			// PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval as the rollback
			// key.
			set
			{
				// skip work if no change
				if (_fieldDeactivateExternalAirBlastRemoval.Equals(value))
					return; 
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;


					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// set value on server
									GetChannel().set_DeactivateExternalAirBlastRemoval_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// save original value
									RollbackManager.Set(_fieldDeactivateExternalAirBlastRemoval, PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, this); 
									// and store new value
									_fieldDeactivateExternalAirBlastRemoval = value; 

									// Success path only.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown without further retries.
								Logger.DoLog("AdvancedNozzleSettings:bool DeactivateExternalAirBlastRemoval: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Model(false) and no server call: the getter returns string.Empty and the setter discards
		/// whatever is assigned, so nothing written here reaches the server or any field.
		/// </summary>
		[Model(false)]
		[Obsolete("This property was never used in SIPLACE Pro and is obsolete.")]
		public string OverwriteComponentPresenceCheck
		{
			get
			{
				return string.Empty;
			}

			set
			{
			}
		}
		#endregion

		#region 1 property ctor

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AdvancedNozzleSettings()
		{
			// No session argument goes to the base constructor, so SessionInstance here is
			// whatever the base default constructor provides. The server is asked to create a new
			// object and the returned data is loaded; unlike the constructors that take initial
			// values, no TransactionScope is opened.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings()");
			}

			// If the retry limit is reached, LoadData never runs and the object keeps its field
			// initializers: 100 for both waiting times and 0 or false for the rest.
			int retryCount = 0;

			// The lock is taken in the constructor too, because LoadData and the retry helpers run
			// under it.
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Create returns the new server object's data; LoadData assigns its
							// OID and copies every field, so OID and values exist only once this
							// line succeeds.
							LoadData(GetChannel().Create());
							// Marks the session alive after the round trip succeeded.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						// Transport errors during creation are retried like those in the setters.
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other failure is logged and rethrown, so construction itself fails.
						Logger.DoLog("AdvancedNozzleSettings(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance.
		/// </summary>
        public AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			// Same creation sequence as the parameterless constructor, but SessionInstance comes
			// from the session passed to base(session).
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings()");
			}

			// Shared retry bound; on exhaustion the object keeps its field initializers.
			int retryCount = 0;

			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// The new server object's data is loaded under the session given to
							// this constructor.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// The message names this overload so it can be told apart from the
						// parameterless constructor in the log.
						Logger.DoLog("AdvancedNozzleSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance with Containment AID structure. (Parent is IServerObject)
		/// </summary>
        internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			// Passes true as the second SetParent argument, where the non-containment and
			// notification constructors pass false. The parent is attached before LoadData, and
			// AddToServerObjectSubObjectCache runs last, after LoadData has set the OID via
			// SetOid.
			SetParent(parent, true, true);

			// No server call: data already holds the object's values, so this constructor needs
			// neither a retry loop nor a transaction.
			LoadData(data);

			// Registers this object with the parent's sub-object cache once the OID is known.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance with non containment AID structure. (Parent is IServerObject)
		/// </summary>
        internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			// Same sequence as the containment constructor, but with false as the second SetParent
			// argument and the association id kept in _aid.
			SetParent(parent, false, true);

			LoadData(data);
			
			// _aid is later sent to the server, cast to int, by OnUpdatedAssociation.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance for create from notification. (Parent is IServerObject)
		/// </summary>
		internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session, notificationCreate)
		{
			// No data object and no server call: the base constructor receives notificationCreate,
			// and field values come only from the optional NotificationUpdate applied next;
			// without one they stay at their initializers.
			SetParent(parent, false, true);

			// update ObjectType to be sure it is valid
			UpdateObjectType(ObjectType.AdvancedNozzleSettings);

			// check for initial updates
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// Set directly because LoadData is never called on this path; a later LoadData call
			// clears it again while copying unless the object is an already-loaded resource
			// object.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used for the construction of a AdvancedNozzleSettings instance. (Parent is INonServerObject)
		/// </summary>
        internal AdvancedNozzleSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			:base(session)
		{
			// Creates an empty proxy for a known association: no data and no notification, so
			// every field keeps its initializer, and only parent, object type and _aid are set
			// before the object is marked loaded.
			SetParent(parent, false, true);

			// update ObjectType to be sure it is valid
			UpdateObjectType(ObjectType.AdvancedNozzleSettings);

			// Stored before IsLoaded is set so an association update can send it straight away.
			_aid = aid;
			
			IsLoaded = true;

			// Cache registration comes last, as in the other internal constructors.
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion 

		/// <summary>
		/// Restores session, cache entry and parents after deserialization.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		void IDeserializationCallback.OnDeserialization(object sender) 
		{
            // The session is set first because the cache registration that follows reads _session
            // and IsResourceObject.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// only add static resource objects to cache
			if ( (_session != null) && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			// Parents are restored last, once the session and any cache entry are in place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// The as-cast yields null for a null argument or for data of another contract type; then
		/// nothing is loaded and no error is raised.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings innerData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings;
			
			if (innerData != null)
				LoadData(innerData);
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data)
		{
			// The whole copy runs under LockObject, so a setter on this object cannot write a
			// field halfway through a load.
			lock (LockObject)
			{
				// A resource object that is already loaded ignores every later load, including one
				// from Reload; a non-resource object is overwritten each time.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded is cleared before copying so a load that throws leaves the object
				// marked unloaded. A negative OID found in SessionInstance.MapOids is replaced in
				// the data object itself before SetOid: with -5 mapped to 1234, both data.OID_Long
				// and this object's OID become 1234, while a negative OID missing from the map is
				// used as it stands.
				Logger.DoLog("Loading AdvancedNozzleSettings with OID: {0}", data.OID_Long);
				
				// Reset IsLoaded state to be sure
				IsLoaded = false;

				// check we are deserializing own values!
				if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];

				// get OID first
				SetOid(data.OID_Long);

				// Runs after SetOid, so base-class loading sees the final OID; the newly-created
				// cache entry added next is keyed by that same OID.
				base.LoadData(data);
				
				// Put all new created objects in cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				
				// get primitive values
				_fieldDeltaZHeight = data.DeltaZHeight;
				// Fields are written directly rather than through the property setters, so loading
				// sends nothing to the server and records nothing with RollbackManager.
				_fieldReferenceRunAngle = data.ReferenceRunAngle;
				_fieldReducedDurationPlaceDown = data.ReducedDurationPlaceDown;
				_fieldDisableAutomaticNozzleChange = data.DisableAutomaticNozzleChange;
				_fieldComponentPresenceCheckMode = data.ComponentPresenceCheckMode;
				_fieldComponentAbsenceCheckMode = data.ComponentAbsenceCheckMode;
				_fieldComponentPickupWaitingTime = data.ComponentPickupWaitingTime;
				_fieldComponentPlaceWaitingTime = data.ComponentPlaceWaitingTime;
				_fieldHasAdvancedComponentSensorSettings = data.HasAdvancedComponentSensorSettings;
				_fieldOverwriteComponentAbsenceCheckMode = data.OverwriteComponentAbsenceCheckMode;
				_fieldOverwriteComponentPresenceCheckMode = data.OverwriteComponentPresenceCheckMode;
				_fieldOverwriteComponentPickupWaitingTime = data.OverwriteComponentPickupWaitingTime;
				_fieldOverwriteComponentPlaceWaitingTime = data.OverwriteComponentPlaceWaitingTime;
				_fieldDeactivateMechanicalCentering = data.DeactivateMechanicalCentering;
				_fieldDeactivateExternalAirBlastRemoval = data.DeactivateExternalAirBlastRemoval;

				// Go through all aggregated objects
				

				if (data.AdvancedComponentSensorSettings != null)
				{
					// An existing child with the same OID and ObjectType is reloaded in place,
					// keeping its identity for anyone holding a reference. Otherwise
					// GetOrCreateNonserver supplies an instance with this object as parent, and a
					// null child in the data clears the reference.
					if (_fieldAdvancedComponentSensorSettings != null && _fieldAdvancedComponentSensorSettings.OID_Long == data.AdvancedComponentSensorSettings.OID_Long && _fieldAdvancedComponentSensorSettings.ObjectType == (ObjectType)data.AdvancedComponentSensorSettings.ObjectType_Int)
					{
						// Reloading the same child instance goes through its own LoadData, so the
						// same resource-object rule applies to the child.
						_fieldAdvancedComponentSensorSettings.LoadData(data.AdvancedComponentSensorSettings);
					}
					else
					{
						// The lookup may return an instance already known to the session, so a
						// child can be shared rather than newly built.
						_fieldAdvancedComponentSensorSettings = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentSensorSettings, ComponentSensorSettings>(SessionInstance, data.AdvancedComponentSensorSettings, this, AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings, false);
					}

				}
				else
					_fieldAdvancedComponentSensorSettings = null;

				


				// put resource objects in cache
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				// Update ObjectType (will change when CreatedYourSelf or LoadbyFactory is used)
				UpdateObjectType(ObjectType.AdvancedNozzleSettings);

				// Event triggering
				OnLoadDataComplete(data);

				// Set last, after the cache, the ObjectType update and OnLoadDataComplete; if
				// anything before this throws, the object is left with IsLoaded false.
				IsLoaded = true;
			}

		}


		/// <summary>
		/// Reloads properties of AdvancedNozzleSettings object from its backing object on server.
		/// </summary>
		public override void Reload()
		{
			// Fetches a full data snapshot with Reload_Long and passes it to LoadData, which
			// replaces every cached field and the child reference. For a resource object that is
			// already loaded, LoadData returns at once, so the server data is fetched but not
			// applied.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings.Reload()");
			}

			// Same retry bound as the setters; on exhaustion the cached values are left as they
			// were.
			int retryCount = 0;

			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// The server identifies the object by OID_Long, ParentId_Long and
							// ServerObjectId together.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							// LoadData takes LockObject again; the lock is already held here, and
							// C# lock is re-entrant for the same thread.
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other failure is logged and rethrown without touching the cached
						// state.
						Logger.DoLog("AdvancedNozzleSettings.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Informs the server that the association of this object has changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's association changed, sending _aid cast to int.
			// The call uses the same alive check and retry loop as the property setters, but
			// without a TransactionScope.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings.OnUpdatedAssociation()");
			}

			// On exhaustion the server is simply not told; no exception is raised.
			int retryCount = 0;

			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Logged and rethrown like every other non-transport failure in this
						// class.
						Logger.DoLog("AdvancedNozzleSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		
		
		#region Associations

		#region Aggregations

		/// <summary>
		/// Reference to the aggregated child. It is set by the property setter, LoadData,
		/// ProcessCreateNotification, ProcessDeleteSubObjectNotification and the
		/// update-notification path, and walked by all six Internal... search and enumeration
		/// methods.
		/// </summary>
		private ComponentSensorSettings _fieldAdvancedComponentSensorSettings;

		/// <summary>
		/// Special settings of the component sensor
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		[Attribute.Documentation("Special settings of the component sensor")]
		public ComponentSensorSettings AdvancedComponentSensorSettings
		{
			// Returns the cached reference without a server call; null when no child is set.
			get
			{
				return _fieldAdvancedComponentSensorSettings;
			}
			
			// The early return applies only when a child is present and Equals the new value; with
			// no current child, assigning null still goes to the server with a null id.
			set
			{
				// first check if any change is required and throw if attached to another resource
				if (_fieldAdvancedComponentSensorSettings != null && _fieldAdvancedComponentSensorSettings.Equals(value))
					return;
					
				// Runs before the transaction opens, so whatever ValidateObjectSessionInstances
				// raises for value comes before any server call.
				ValidateObjectSessionInstances(value);
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Shared retry bound; on exhaustion neither the server nor the field changes,
					// though an old child may already have been detached by the step below.
					int retryCount = 0;

					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								else
								{
									// When a different instance replaces the current child, the
									// old child is removed from the sub-object cache and its
									// parent cleared before the server is told about the new one.
									if (_fieldAdvancedComponentSensorSettings != null && !ReferenceEquals(_fieldAdvancedComponentSensorSettings, value))
									{
										// SI between non-resource services, therefore remove subobject first
										_fieldAdvancedComponentSensorSettings.RemoveFromSubObjectCacheAndSetParentNull();
									}

									if (value != null)
									{
										// Only the child's OID crosses to the server. After the
										// server accepts it, the old reference is recorded for
										// rollback, and the new child is parented to this object
										// and re-added to the sub-object cache.
										GetChannel().set_AdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										RollbackManager.Set(_fieldAdvancedComponentSensorSettings, PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this); 
										_fieldAdvancedComponentSensorSettings = value;

										// The new child's parent is set only after the field is
										// updated, so a failed server call leaves the value
										// unparented.
										_fieldAdvancedComponentSensorSettings.SetParent(this, false, true);
										// refresh cache status
										_fieldAdvancedComponentSensorSettings.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// Clearing sends null as the id and records the previous
										// child for rollback; the previous child was already
										// detached above.
										GetChannel().set_AdvancedComponentSensorSettings_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										RollbackManager.Set(_fieldAdvancedComponentSensorSettings, PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this); 
										_fieldAdvancedComponentSensorSettings = null;
									}
										
									// Reached only once the server call and the local reference
									// update have succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								// Logged and rethrown; the transaction is not committed.
								Logger.DoLog("AdvancedNozzleSettings:ProxyBiz.ComponentSensorSettings AdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commits the scope covering the rollback entry for the old child reference.
					scope.Commit();
				}
			}
		}

		#endregion

		#endregion

        #region Event Handling

        /// <summary>
        /// Method that is called when server send a notification about changes in this object on the server.
        /// This method should be called only by parent object, which cannot have a reference to this object
        /// </summary>
		/// <param name="notificationCreate">Notification structure containing information about create method</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
	        // Only AID_Int 537 is handled here, and only when no child is set yet or the current
	        // child has OID 0; then a child is obtained from the notification and the method
	        // returns. If a child with a non-zero OID is already present, the notification is
	        // dropped without reaching the custom hook. All other AIDs go to
	        // OnCustomProcessCreateNotification.
	        switch(notificationCreate.AID_Int)
	        {
		        case 537:
					if (_fieldAdvancedComponentSensorSettings == null || _fieldAdvancedComponentSensorSettings.OID_Long == 0)
					{
						// The instance helper receives the whole notification and this object as
						// parent, and its result replaces the field.
						_fieldAdvancedComponentSensorSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ComponentSensorSettings>(SessionInstance, notificationCreate, this);
						return;
					}
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
	        }
        }

        /// <summary>
        /// Method that is called when server send a notification about delete of a subobject. This method
        /// should be called only by parent object, which cannot have a reference to this object.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the subobject to delete</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			// Test if it is AdvancedComponentSensorSettings and process accordingly
			if (_fieldAdvancedComponentSensorSettings != null && _fieldAdvancedComponentSensorSettings.OID_Long == nDeleteSubObjectOid)
			{
				// The parent drops the child only when ServerParentNamed is set; the local
				// reference is cleared either way, and true tells the caller that this OID was
				// handled here.
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldAdvancedComponentSensorSettings);

				_fieldAdvancedComponentSensorSettings = null;

				return true;
			}
			
			// OIDs that are not the current child's are left to the custom hook, whose result
			// becomes the return value.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Method that is called when server sends a notification about updates of this object on the server
        /// </summary>
        /// <param name="notificationUpdate">Notification structure containing information of all changed properties</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
			// Packets are applied in the order received, each passing its Version to
			// SetVersionAndUpdate together with the new value.
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int version = notificationUpdatePacket.Version;
				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.AdvancedNozzleSettings_DeltaZHeight:
						// NewValue is unboxed to the field's exact type, so a packet carrying a
						// boxed int 5 for DeltaZHeight throws InvalidCastException instead of
						// converting to 5.0.
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_DeltaZHeight, version, ref _fieldDeltaZHeight, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, version, ref _fieldReferenceRunAngle, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, version, ref _fieldReducedDurationPlaceDown, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, version, ref _fieldDisableAutomaticNozzleChange, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
						// Int-typed fields need a boxed int; a boxed long would fail the same way.
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, version, ref _fieldComponentPresenceCheckMode, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, version, ref _fieldComponentAbsenceCheckMode, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, version, ref _fieldComponentPickupWaitingTime, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, version, ref _fieldComponentPlaceWaitingTime, (int)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, version, ref _fieldHasAdvancedComponentSensorSettings, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, version, ref _fieldOverwriteComponentAbsenceCheckMode, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, version, ref _fieldOverwriteComponentPresenceCheckMode, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, version, ref _fieldOverwriteComponentPickupWaitingTime, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, version, ref _fieldOverwriteComponentPlaceWaitingTime, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, version, ref _fieldDeactivateMechanicalCentering, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, version, ref _fieldDeactivateExternalAirBlastRemoval, (bool)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings:
						// The child reference is replaced through SetVersionAndUpdate alone,
						// without the SetParent and cache calls that the property setter makes.
						SetVersionAndUpdate(PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, version, ref _fieldAdvancedComponentSensorSettings, (ComponentSensorSettings)notificationUpdatePacket.NewValue);
						break;
					default:
						// Property ids not listed above go to the custom hook, so unknown packets
						// do not throw here.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

        #endregion

		/// <summary>
		/// The int overload widens to long and forwards; every int OID converts exactly.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Delegates to InternalFindObject and logs the outcome in finally, which also runs when
		/// the search throws: the error is logged, then finally logs that nothing was found because
		/// returnValue is still null, and the exception propagates.
		/// </summary>
		public override IObject FindObject(long nOid) 
		{
			IObject returnValue = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObject({0})", nOid, OID_Long);
			}
			
		    try
            {
			returnValue = InternalFindObject(nOid);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("AdvancedNozzleSettings[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AdvancedNozzleSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return returnValue;
		}

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid) 
		{
			IObject returnValue = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			
		    try
            {
			returnValue = InternalFindObjectDeep(nOid);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("AdvancedNozzleSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AdvancedNozzleSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return returnValue;
		}

        /// <summary>
        /// The null check comes before any logging, so the finally block can read
        /// dictServerObjects.Count without failing. Results accumulate in the caller's dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
		    try
            {
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller added
				// before this call.
				Logger.DoLog("AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Thin wrapper: argument check, then InternalGetChildSubObjects with errors logged and
		/// rethrown.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

		    try
            {
			InternalGetChildSubObjects(childObjects);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId) 
		{
			IObject returnValue = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			
		    try
            {
			returnValue = InternalFindServerObject(nServerObjectId);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("AdvancedNozzleSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AdvancedNozzleSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return returnValue;
		}
	
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Same wrapper shape as FindObject; false is logged and returned when nothing matches.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid) 
		{
			bool returnValue = false;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			
		    try
            {
			returnValue = InternalIsReferencedInHierarchy(nOid);
		    }
            catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AdvancedNozzleSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}

			return returnValue;
		}

		#region IProxy Member

		/// <summary>
		/// Returns a channel fetched anew from SessionManager, not a stored instance.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		/// <summary>
		/// Every server call in this class goes through here. The channel is looked up on each call
		/// by interface name and the current SessionInstance, so a change of session affects the
		/// very next call.
		/// </summary>
		private IAdvancedNozzleSettings GetChannel()
		{
			return SessionManager.GetChannel<IAdvancedNozzleSettings>("IAdvancedNozzleSettings", SessionInstance);
		}

		#region IUndo

		/// <summary>
		/// Restores a primitive field from the first UndoProperty of the operation only; any
		/// further entries are not read. The field is written directly, so the server is not
		/// contacted. The aggregated child's PropertyId has no case here and falls through to
		/// OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propId = undoProperty.Id;
			object oldValue = undoProperty.Value;

			switch(propId)
			{
				case PropertyId.AdvancedNozzleSettings_DeltaZHeight:
					// Logs the current and original values under the Undo category before the
					// field is overwritten.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDeltaZHeight.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueA = _fieldDeltaZHeight;
					// Unboxing requires the stored value to be a boxed double; a boxed float, for
					// example, would throw InvalidCastException.
					_fieldDeltaZHeight = (double)oldValue;
					oldValue = oldPrimValueA;
					break;
				case PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldReferenceRunAngle.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueB = _fieldReferenceRunAngle;
					_fieldReferenceRunAngle = (double)oldValue;
					oldValue = oldPrimValueB;
					break;
				case PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldReducedDurationPlaceDown.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueC = _fieldReducedDurationPlaceDown;
					// Bool fields need a boxed bool here.
					_fieldReducedDurationPlaceDown = (bool)oldValue;
					oldValue = oldPrimValueC;
					break;
				case PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDisableAutomaticNozzleChange.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueD = _fieldDisableAutomaticNozzleChange;
					_fieldDisableAutomaticNozzleChange = (bool)oldValue;
					oldValue = oldPrimValueD;
					break;
				case PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldComponentPresenceCheckMode.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueE = _fieldComponentPresenceCheckMode;
					// Int fields need a boxed int here.
					_fieldComponentPresenceCheckMode = (int)oldValue;
					oldValue = oldPrimValueE;
					break;
				case PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldComponentAbsenceCheckMode.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueF = _fieldComponentAbsenceCheckMode;
					_fieldComponentAbsenceCheckMode = (int)oldValue;
					oldValue = oldPrimValueF;
					break;
				case PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldComponentPickupWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueG = _fieldComponentPickupWaitingTime;
					_fieldComponentPickupWaitingTime = (int)oldValue;
					oldValue = oldPrimValueG;
					break;
				case PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldComponentPlaceWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueH = _fieldComponentPlaceWaitingTime;
					_fieldComponentPlaceWaitingTime = (int)oldValue;
					oldValue = oldPrimValueH;
					break;
				case PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldHasAdvancedComponentSensorSettings.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueI = _fieldHasAdvancedComponentSensorSettings;
					_fieldHasAdvancedComponentSensorSettings = (bool)oldValue;
					oldValue = oldPrimValueI;
					break;
				case PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOverwriteComponentAbsenceCheckMode.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueJ = _fieldOverwriteComponentAbsenceCheckMode;
					_fieldOverwriteComponentAbsenceCheckMode = (bool)oldValue;
					oldValue = oldPrimValueJ;
					break;
				case PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOverwriteComponentPresenceCheckMode.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueK = _fieldOverwriteComponentPresenceCheckMode;
					_fieldOverwriteComponentPresenceCheckMode = (bool)oldValue;
					oldValue = oldPrimValueK;
					break;
				case PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOverwriteComponentPickupWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueL = _fieldOverwriteComponentPickupWaitingTime;
					_fieldOverwriteComponentPickupWaitingTime = (bool)oldValue;
					oldValue = oldPrimValueL;
					break;
				case PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOverwriteComponentPlaceWaitingTime.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueM = _fieldOverwriteComponentPlaceWaitingTime;
					_fieldOverwriteComponentPlaceWaitingTime = (bool)oldValue;
					oldValue = oldPrimValueM;
					break;
				case PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDeactivateMechanicalCentering.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueN = _fieldDeactivateMechanicalCentering;
					_fieldDeactivateMechanicalCentering = (bool)oldValue;
					oldValue = oldPrimValueN;
					break;
				case PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDeactivateExternalAirBlastRemoval.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object oldPrimValueO = _fieldDeactivateExternalAirBlastRemoval;
					_fieldDeactivateExternalAirBlastRemoval = (bool)oldValue;
					oldValue = oldPrimValueO;
					break;
				default:
						// Ids without a case here, including the child reference, are handed to
						// the custom hook.
						oldValue = OnCustomUndo(propId, oldValue);
					break;
			}
		}
		#endregion

		#region Internal methods

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Search order: this object, the child's own OID, a recursive search inside the child, and
		/// finally OnInternalFindObject; the first match wins. With this OID 10 and child OID 20,
		/// searching for 20 returns the child without descending into it.
		/// </summary>
		public override IObject InternalFindObject(long nOid) 
		{
			try
			{
				if (OID_Long == nOid)
					return this;
				IObject childObject = null;
				if (_fieldAdvancedComponentSensorSettings != null)
				{
					if (_fieldAdvancedComponentSensorSettings.OID_Long == nOid)
						return _fieldAdvancedComponentSensorSettings;
					else
					{
						childObject = _fieldAdvancedComponentSensorSettings.InternalFindObject(nOid);
						if (childObject != null)
							return childObject;
					}
				}
				
				// Reached only when neither this object nor the child subtree matched.
				childObject = OnInternalFindObject(nOid);

				return childObject;

			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but the recursion inside the child goes through
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid) 
		{
			try
			{
				IObject returnValue = null;

				if (OID_Long == nOid)
					return this;

			    if (_fieldAdvancedComponentSensorSettings != null)
			    {
				    if (_fieldAdvancedComponentSensorSettings.OID_Long == nOid)
					    return _fieldAdvancedComponentSensorSettings;

				    returnValue = _fieldAdvancedComponentSensorSettings.InternalFindObjectDeep(nOid);
				    if (returnValue != null)
					    return returnValue;
			    }
				
			    returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Compares neither this object's nor the child's OID; it only asks the child to search,
		/// then the hook, so a match comes from inside the child or from
		/// OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject returnValue = null;

			    if (_fieldAdvancedComponentSensorSettings != null)
			    {
					returnValue = _fieldAdvancedComponentSensorSettings.InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
						return returnValue;
				}

				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before anything is passed down, so a call made with 0 hands
				// 1 to the child and to the hook.
				nHierarchyLevel++;
				
			    if (_fieldAdvancedComponentSensorSettings != null)
			    {
				    // Resource children are not descended into.
				    if (!_fieldAdvancedComponentSensorSettings.IsResourceObject)
					    _fieldAdvancedComponentSensorSettings.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			    }

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so the list order is parent before child; a resource
				// or named child is not walked.
				childObjects.Add(this);

			    if (_fieldAdvancedComponentSensorSettings != null && !_fieldAdvancedComponentSensorSettings.IsResourceObject && !_fieldAdvancedComponentSensorSettings.IsNamedObject)
                    _fieldAdvancedComponentSensorSettings.InternalGetChildSubObjects(childObjects);


				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true for this object's own OID, the child's OID, or any match inside the child;
		/// otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return true;
			
			    if (_fieldAdvancedComponentSensorSettings != null)
			    {
				    if ((_fieldAdvancedComponentSensorSettings.OID_Long == nOid))
					    return true;
				    
				    if (_fieldAdvancedComponentSensorSettings.InternalIsReferencedInHierarchy(nOid))
					    return true;
			    }
				
				return OnInternalIsReferencedInHierarchy(nOid);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("AdvancedNozzleSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
		
		
		
		#region Constructors with properties (Obsolete!)



		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. This constructor only works when connecting to one SPI  instance. If connecting to several instances use the session object. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval)
		{
			// Builds a data object holding only the non-null arguments and asks the server to
			// create an instance from it; a null argument leaves that property at whatever the new
			// data object holds. Passing only nComponentPickupWaitingTime = 250, for example, sets
			// that one value. No session goes to the base constructor, and unlike the plain
			// constructors, creation runs inside a TransactionScope.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNozzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceWaitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresenceCheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCentering,bDeactivateExternalAirBlastRemoval)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// On exhaustion no server object is created and the fields keep their
				// initializers.
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// initialData is rebuilt on every pass that reaches the server
								// call, so a retry after a failed CreateWithInitialData sends a
								// fresh object with the same values.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings initialData ;
								initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings();
								if(dDeltaZHeight != null)
									initialData.DeltaZHeight = dDeltaZHeight.Value;
								if(dReferenceRunAngle != null)
									initialData.ReferenceRunAngle = dReferenceRunAngle.Value;
								if(bReducedDurationPlaceDown != null)
									initialData.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
								if(bDisableAutomaticNozzleChange != null)
									initialData.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
								if(nComponentPresenceCheckMode != null)
									initialData.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
								if(nComponentAbsenceCheckMode != null)
									initialData.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
								if(nComponentPickupWaitingTime != null)
									initialData.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
								if(nComponentPlaceWaitingTime != null)
									initialData.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
								if(bHasAdvancedComponentSensorSettings != null)
									initialData.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
								if(bOverwriteComponentAbsenceCheckMode != null)
									initialData.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
								if(bOverwriteComponentPresenceCheckMode != null)
									initialData.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
								if(bOverwriteComponentPickupWaitingTime != null)
									initialData.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
								if(bOverwriteComponentPlaceWaitingTime != null)
									initialData.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
								if(bDeactivateMechanicalCentering != null)
									initialData.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
								if(bDeactivateExternalAirBlastRemoval != null)
									initialData.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;

								// The server's reply, not initialData, is what LoadData copies, so
								// the cached values are the ones the server returned.
								LoadData(GetChannel().CreateWithInitialData(initialData));
								// Marks the session alive only after creation and loading both
								// succeeded.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							// The log message lists the full parameter signature of this overload.
							Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commits the scope around creation; reached also when the retry limit ended the
				// loop without creating anything.
				scope.Commit();
			}
		}

		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. 
		/// </summary>
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):base(session)
		{
			// Same as the constructor above, with SessionInstance taken from the session passed to
			// base(session). The chained overloads with a session argument end here and pass
			// objAdvancedComponentSensorSettings != null as bHasAdvancedComponentSensorSettings,
			// so that flag is always sent explicitly, false when no child object was given.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNozzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceWaitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresenceCheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCentering,bDeactivateExternalAirBlastRemoval)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Shared retry bound, as in every server call of this class.
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// Fresh per pass, as in the overload without a session.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings initialData ;
								initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings();
								if(dDeltaZHeight != null)
									initialData.DeltaZHeight = dDeltaZHeight.Value;
								if(dReferenceRunAngle != null)
									initialData.ReferenceRunAngle = dReferenceRunAngle.Value;
								if(bReducedDurationPlaceDown != null)
									initialData.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
								if(bDisableAutomaticNozzleChange != null)
									initialData.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
								if(nComponentPresenceCheckMode != null)
									initialData.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
								if(nComponentAbsenceCheckMode != null)
									initialData.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
								if(nComponentPickupWaitingTime != null)
									initialData.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
								if(nComponentPlaceWaitingTime != null)
									initialData.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
								if(bHasAdvancedComponentSensorSettings != null)
									initialData.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
								if(bOverwriteComponentAbsenceCheckMode != null)
									initialData.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
								if(bOverwriteComponentPresenceCheckMode != null)
									initialData.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
								if(bOverwriteComponentPickupWaitingTime != null)
									initialData.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
								if(bOverwriteComponentPlaceWaitingTime != null)
									initialData.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
								if(bDeactivateMechanicalCentering != null)
									initialData.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
								if(bDeactivateExternalAirBlastRemoval != null)
									initialData.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;

								// LoadData copies the server's reply into the fields and sets this
								// object's OID.
								LoadData(GetChannel().CreateWithInitialData(initialData));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							// Logged and rethrown; the transaction is left uncommitted.
							Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit after the lock is released, matching the setters.
				scope.Commit();
			}
		}
		
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. This constructor only works when connecting to one SPI  instance. If connecting to several instances use the session object. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheck? objOverwriteComponentPresenceCheck,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange)
		:this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, default(bool?), default(int?), default(bool?), default(int?))
		{
		}
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. This constructor only works when connecting to one SPI  instance. If connecting to several instances use the session object. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange,bool? bOverwriteComponentPresenceCheckMode,int? nComponentPresenceCheckMode,bool? bOverwriteComponentAbsenceCheckMode,int? nComponentAbsenceCheckMode)
		:this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, default(bool?), default(int?), default(int?), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, default(bool?), default(bool?))
		{
		}
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. 
		/// </summary>
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange,bool? bOverwriteComponentPresenceCheckMode,int? nComponentPresenceCheckMode,bool? bOverwriteComponentAbsenceCheckMode,int? nComponentAbsenceCheckMode, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		:this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, default(bool?), default(int?), default(int?), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, default(bool?), default(bool?), session)
		{
		}
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. 
		/// </summary>
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheck? objOverwriteComponentPresenceCheck,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		:this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, default(bool?), default(int?), default(bool?), default(int?), session)
		{
		}
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. 
		/// </summary>
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,bool? bIsMechanicalGripper,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		:this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, objAdvancedComponentSensorSettings != null, bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, session)
		{
		}
		/// <summary>
		/// An optional constructor with optional parameters. Use named parameters to invoke. This constructor only works when connecting to one SPI  instance. If connecting to several instances use the session object. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,ComponentSensorSettings objAdvancedComponentSensorSettings,bool? bReducedDurationPlaceDown,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,bool? bIsMechanicalGripper,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime)
		:this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, objAdvancedComponentSensorSettings != null, bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval)
		{
		}
		
		
		#endregion
	}
}
