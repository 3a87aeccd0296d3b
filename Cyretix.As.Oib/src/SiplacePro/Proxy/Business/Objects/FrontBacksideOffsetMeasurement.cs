/*
 * Keeps a client-side copy of a settings object with three values (an enabled flag, measurements
 * per wafer and a minimum percentage of valid measurements) and keeps it in step with a remote
 * service channel. Objects come from three sources: a service Create call, a data contract copied
 * in by LoadData, or a create notification. LoadData also registers the object in the session's
 * object cache. Property setters send each change over the channel first, then record the old
 * value with the rollback manager, then update the local field; Undo later swaps a recorded value
 * back in. Each channel call runs under LockObject inside a retry loop bounded by the session's
 * MaxNumberOfRetryAttempts.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable proxy; the IDeserializationCallback implementation re-attaches a deserialized
	/// instance to a session, and IUndo lets the rollback machinery restore property values
	/// recorded by the setters.
	/// </summary>
	[Serializable]
	public sealed class FrontBacksideOffsetMeasurement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private bool _fieldEnabled;

		/// <summary>
		/// Starts at 10, the same value as the property's DefaultValue attribute, and keeps it
		/// until LoadData or an update notification overwrites it.
		/// </summary>
		private int _fieldMeasurementsPerWafer = 10;

		/// <summary>
		/// Starts at 90.0, matching the property's DefaultValue(90), for objects built without
		/// contract data.
		/// </summary>
		private double _fieldMinimumPercentageOfValidMeasurements = 90.0;

		/// <summary>
		/// Binds the deserialized instance to the deserialization session before touching _session,
		/// because the cache registration below needs it.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			base.SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by OID_Long, the
			// same rule LoadData applies.
			if (this._session != null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			this.SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Uses the session the base class supplies; otherwise it follows the same create-and-load
		/// path as the session overload below.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FrontBacksideOffsetMeasurement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FrontBacksideOffsetMeasurement()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement()", new object[0]);
			}
			int retryCount = 0;
			object lockObject = this.LockObject;
			lock (lockObject)
			{
				// The loop ends either at the return after a successful Create and load or when
				// retryCount reaches MaxNumberOfRetryAttempts. Both helpers take retryCount by ref
				// so they can advance the count.
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked dead and the session is not initializing, the
						// loop only asks the helper to probe the service, then loops again.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							// Create returns a fresh data contract from the service; LoadData
							// assigns the OID and field values and caches the object.
							this.LoadData(this.GetChannel().Create());
							// Marks the service alive only after a call succeeded.
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						// Communication and socket failures are left to the helper, which can
						// update retryCount, and the loop tries again.
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException ex2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
					}
					catch (Exception ex3)
					{
						// Any other exception is logged and rethrown at once, so it ends the retry
						// loop without another attempt.
						Logger.DoLog("FrontBacksideOffsetMeasurement(): Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same create-and-load retry loop as the obsolete constructor, but tied to the given
		/// session, so it can be used with several adapters at once.
		/// </summary>
		public FrontBacksideOffsetMeasurement(ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement()", new object[0]);
			}
			int retryCount = 0;
			object lockObject = this.LockObject;
			lock (lockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException ex2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
					}
					catch (Exception ex3)
					{
						Logger.DoLog("FrontBacksideOffsetMeasurement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Builds a proxy from data already fetched for a parent. Unlike the other internal
		/// constructors, it passes true as SetParent's second argument and stores no association
		/// id.
		/// </summary>
		internal FrontBacksideOffsetMeasurement(Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement data, IObject parent, ProxyArch.Session session) : base(session)
		{
			base.SetParent(parent, true, true);
			this.LoadData(data);
			// Runs last, after LoadData has set the OID and fields.
			this.AddToServerObjectSubObjectCache(parent);
		}

		internal FrontBacksideOffsetMeasurement(Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			base.SetParent(parent, false, true);
			this.LoadData(data);
			// The association id kept here is what OnUpdatedAssociation later sends to the
			// service.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification, with no data contract, so fields keep their initial
		/// values (false, 10, 90.0) unless the attached update notification carries new ones.
		/// </summary>
		internal FrontBacksideOffsetMeasurement(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			base.SetParent(parent, false, true);
			base.UpdateObjectType(ObjectType.FrontBacksideOffsetMeasurement);
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Set directly because LoadData never runs on this path.
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a proxy with initial field values and an association id only; nothing is fetched
		/// from the service.
		/// </summary>
		internal FrontBacksideOffsetMeasurement(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			base.SetParent(parent, false, true);
			base.UpdateObjectType(ObjectType.FrontBacksideOffsetMeasurement);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Accepts any base data object but loads only when it is this contract type; any other
		/// type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement frontBacksideOffsetMeasurement = data as Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement;
			if (frontBacksideOffsetMeasurement != null)
			{
				this.LoadData(frontBacksideOffsetMeasurement);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement data)
		{
			object lockObject = this.LockObject;
			lock (lockObject)
			{
				// An already loaded resource object is never reloaded here; non-resource objects
				// are refreshed on every call.
				if (!(this.IsLoaded && IsResourceObject))
				{
					Logger.DoLog("Loading FrontBacksideOffsetMeasurement with OID: {0}", new object[]
					{
						data.OID_Long
					});
					// Cleared while fields are being replaced and set again at the end of the
					// load.
					this.IsLoaded = false;
					// A negative OID that the session has a mapping for is replaced by the mapped
					// one, and the replacement is written back into the data contract. For
					// example, if MapOids maps -5 to 1200, the object and the contract both end up
					// with 1200.
					if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
					}
					this.SetOid(data.OID_Long);
					base.LoadData(data);
					// Registered in the newly-created cache under the final OID, after any mapping
					// above has been applied.
					this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
					this._fieldEnabled = data.Enabled;
					this._fieldMeasurementsPerWafer = data.MeasurementsPerWafer;
					this._fieldMinimumPercentageOfValidMeasurements = data.MinimumPercentageOfValidMeasurements;
					// Resource objects are additionally placed in the static non-server cache.
					if (this.IsResourceObject)
					{
						this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
					}
					base.UpdateObjectType(ObjectType.FrontBacksideOffsetMeasurement);
					// The completion hook runs before IsLoaded becomes true.
					this.OnLoadDataComplete(data);
					this.IsLoaded = true;
				}
			}
		}

		/// <summary>
		/// Fetches current data by OID, parent id and server object id under the same retry loop.
		/// Because of LoadData's guard, an already loaded resource object keeps its present values.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement.Reload()", new object[0]);
			}
			int retryCount = 0;
			object lockObject = this.LockObject;
			lock (lockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							this.LoadData(data);
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException ex2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
					}
					catch (Exception ex3)
					{
						Logger.DoLog("FrontBacksideOffsetMeasurement.Reload(): Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
						throw;
					}
				}
			}
		}

		[Documentation("Enables or disables feature Front Backside Offset Measurement")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Enabled
		{
			get
			{
				return this._fieldEnabled;
			}
			set
			{
				// Assigning the current value does nothing: no channel call, no transaction and no
				// rollback record.
				if (!this._fieldEnabled.Equals(value))
				{
					// Commit is reached only when the retry loop exits without throwing; a
					// rethrown exception leaves the scope through Dispose without Commit.
					using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
					{
						int retryCount = 0;
						object lockObject = this.LockObject;
						lock (lockObject)
						{
							while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									}
									else
									{
										// The service is updated first. If this call throws, the
										// rollback record and the local field are left unchanged;
										// on success the old value is recorded before the field is
										// overwritten, so Undo can restore it.
										this.GetChannel().set_Enabled_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										this.RollbackManager.Set(this._fieldEnabled, PropertyId.FrontBacksideOffsetMeasurement_Enabled, this);
										this._fieldEnabled = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("FrontBacksideOffsetMeasurement:bool Enabled: Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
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
		/// The RangeValue attribute gives 1 to 100000, but the setter does not check it and sends
		/// any int to the service.
		/// </summary>
		[Documentation("The number of individual components per wafer that need to be measured to calculate the total Die offset")]
		[DefaultValue(10)]
		[RangeValue(1, 100000)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MeasurementsPerWafer
		{
			get
			{
				return this._fieldMeasurementsPerWafer;
			}
			set
			{
				// Assigning the value already held makes no service call.
				if (!this._fieldMeasurementsPerWafer.Equals(value))
				{
					using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
					{
						int retryCount = 0;
						object lockObject = this.LockObject;
						lock (lockObject)
						{
							while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									}
									else
									{
										// Same order as the other setters: remote set, then
										// rollback record of the old count, then local assignment.
										this.GetChannel().set_MeasurementsPerWafer_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										this.RollbackManager.Set(this._fieldMeasurementsPerWafer, PropertyId.FrontBacksideOffsetMeasurement_MeasurementsPerWafer, this);
										this._fieldMeasurementsPerWafer = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("FrontBacksideOffsetMeasurement:int MeasurementsPerWafer: Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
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
		/// The RangeValue attribute gives 1 to 100; the setter performs no range check of its own.
		/// </summary>
		[Documentation("Allows offset measurement of the top and bottom outlines of dies that are placed with high precision")]
		[DefaultValue(90)]
		[RangeValue(1, 100)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double MinimumPercentageOfValidMeasurements
		{
			get
			{
				return this._fieldMinimumPercentageOfValidMeasurements;
			}
			set
			{
				// double.Equals is an exact comparison, so 90.0 over 90.0 is skipped, while a
				// value that differs only in the last bit is still sent.
				if (!this._fieldMinimumPercentageOfValidMeasurements.Equals(value))
				{
					using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
					{
						int retryCount = 0;
						object lockObject = this.LockObject;
						lock (lockObject)
						{
							while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
									}
									else
									{
										// Remote set first, then the old value goes to the
										// rollback manager, then the field changes.
										this.GetChannel().set_MinimumPercentageOfValidMeasurements_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										this.RollbackManager.Set(this._fieldMinimumPercentageOfValidMeasurements, PropertyId.FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements, this);
										this._fieldMinimumPercentageOfValidMeasurements = value;
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
								}
								catch (SocketException ex2)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
								}
								catch (Exception ex3)
								{
									Logger.DoLog("FrontBacksideOffsetMeasurement:double MinimumPercentageOfValidMeasurements: Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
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
		/// Tells the service that the association changed, sending the stored association id as an
		/// int along with ServerObjectId and ParentId_Long, under the same retry loop as the other
		/// channel calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement.OnUpdatedAssociation()", new object[0]);
			}
			int retryCount = 0;
			object lockObject = this.LockObject;
			lock (lockObject)
			{
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
					}
					catch (SocketException ex2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, this.SessionInstance);
					}
					catch (Exception ex3)
					{
						Logger.DoLog("FrontBacksideOffsetMeasurement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Resolves the channel from the session by interface name on each call rather than holding
		/// it in a field.
		/// </summary>
		private IFrontBacksideOffsetMeasurement GetChannel()
		{
			return SessionManager.GetChannel<IFrontBacksideOffsetMeasurement>("IFrontBacksideOffsetMeasurement", this.SessionInstance);
		}

		/// <summary>
		/// Exposes the same per-session channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		/// <summary>
		/// All handling of create notifications is left to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			int aid_Int = notificationCreate.AID_Int;
			this.OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The hook's return value is passed back unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Handles each packet on its own. Known property ids update the matching field through
		/// SetVersionAndUpdate, which receives the packet's version; any other id goes to the
		/// custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket current in notificationUpdate.Packets)
			{
				int version = current.Version;
				switch ((PropertyId)current.PropertyId_Int)
				{
				case PropertyId.FrontBacksideOffsetMeasurement_Enabled:
					// NewValue is unboxed with a direct cast, so it has to be a boxed bool; a
					// value of any other boxed type throws InvalidCastException.
					base.SetVersionAndUpdate<bool>(PropertyId.FrontBacksideOffsetMeasurement_Enabled, version, ref this._fieldEnabled, (bool)current.NewValue);
					break;
				case PropertyId.FrontBacksideOffsetMeasurement_MeasurementsPerWafer:
					base.SetVersionAndUpdate<int>(PropertyId.FrontBacksideOffsetMeasurement_MeasurementsPerWafer, version, ref this._fieldMeasurementsPerWafer, (int)current.NewValue);
					break;
				case PropertyId.FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements:
					// The unboxing cast needs a boxed double; a boxed int such as 90 would throw
					// InvalidCastException instead of converting to 90.0.
					base.SetVersionAndUpdate<double>(PropertyId.FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements, version, ref this._fieldMinimumPercentageOfValidMeasurements, (double)current.NewValue);
					break;
				default:
					this.OnCustomProcessUpdateNotification(current);
					break;
				}
			}
		}

		/// <summary>
		/// Widens the int OID to long and forwards to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging. The finally block logs
		/// whether an object was found, even when an exception is being rethrown, in which case
		/// result is still null and the not-found message is logged.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement[{1}]:FindObject({0})", new object[]
				{
					nOid,
					this.OID_Long
				});
			}
			try
			{
				result = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.FindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{2}].FindObject({0}) found object type: {1}", new object[]
					{
						nOid,
						result.GetType().Name,
						this.OID_Long
					});
				}
				else
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{1}].FindObject({0}) did not find Object", new object[]
					{
						nOid,
						this.OID_Long
					});
				}
			}
			return result;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement[{1}]:FindObjectDeep({0})", new object[]
				{
					nOid,
					this.OID_Long
				});
			}
			try
			{
				result = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{2}].FindObjectDeep({0}) found object type: {1}", new object[]
					{
						nOid,
						result.GetType().Name,
						this.OID_Long
					});
				}
				else
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{1}].FindObjectDeep({0}) did not find Object", new object[]
					{
						nOid,
						this.OID_Long
					});
				}
			}
			return result;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before anything else because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement[{2}]:GetChildServerObjects({0},{1})", new object[]
				{
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID_Long
				});
			}
			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count after the call, which includes any entries the
				// caller had already put in.
				Logger.DoLog("FrontBacksideOffsetMeasurement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]
				{
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID_Long,
					dictServerObjects.Count
				});
			}
		}

		/// <summary>
		/// Validates the list, then delegates; this object and its sub-objects are appended to what
		/// the list already holds.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wrapper with the same logging pattern, delegating to InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement[{1}]:FindServerObject({0})", new object[]
				{
					nServerObjectId,
					this.OID_Long
				});
			}
			try
			{
				result = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{2}].FindServerObject({0}) found object type: {1}", new object[]
					{
						nServerObjectId,
						result.GetType().Name,
						this.OID_Long
					});
				}
				else
				{
					Logger.DoLog("FrontBacksideOffsetMeasurement[{1}].FindServerObject({0}) did not find Object", new object[]
					{
						nServerObjectId,
						this.OID_Long
					});
				}
			}
			return result;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns false unless InternalIsReferencedInHierarchy finds the OID; the finally block
		/// logs the result.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FrontBacksideOffsetMeasurement[{1}]:IsReferencedInHierarchy({0})", new object[]
				{
					nOid,
					this.OID_Long
				});
			}
			try
			{
				result = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
			finally
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[]
				{
					nOid,
					result,
					this.OID_Long
				});
			}
			return result;
		}

		/// <summary>
		/// Reads only the first entry of the operation. A known property id swaps the recorded
		/// original value back into its field, after logging both the current and the recorded
		/// values; any other id goes to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			object value = undoProperty.Value;
			switch (id)
			{
			case PropertyId.FrontBacksideOffsetMeasurement_Enabled:
			{
				Logger.DoLog(string.Concat(new string[]
				{
					"Object [",
					this.ObjectTypeName,
					"] OID [",
					this.OID_Long.ToString(),
					"] PropertyId [",
					id.ToString(),
					"] Value ] [",
					this._fieldEnabled.ToString(),
					"] Orig Value = [",
					(value != null) ? value.ToString() : null,
					"]."
				}), new object[]
				{
					"Undo"
				});
				object fieldEnabled = this._fieldEnabled;
				// Unboxes the recorded value, so it has to be a boxed bool as stored by the
				// Enabled setter.
				this._fieldEnabled = (bool)value;
				value = fieldEnabled;
				return;
			}
			case PropertyId.FrontBacksideOffsetMeasurement_MeasurementsPerWafer:
			{
				Logger.DoLog(string.Concat(new string[]
				{
					"Object [",
					this.ObjectTypeName,
					"] OID [",
					this.OID_Long.ToString(),
					"] PropertyId [",
					id.ToString(),
					"] Value ] [",
					this._fieldMeasurementsPerWafer.ToString(),
					"] Orig Value = [",
					(value != null) ? value.ToString() : null,
					"]."
				}), new object[]
				{
					"Undo"
				});
				object fieldMeasurementsPerWafer = this._fieldMeasurementsPerWafer;
				// Restores the count the MeasurementsPerWafer setter recorded before its change.
				this._fieldMeasurementsPerWafer = (int)value;
				value = fieldMeasurementsPerWafer;
				return;
			}
			case PropertyId.FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements:
			{
				Logger.DoLog(string.Concat(new string[]
				{
					"Object [",
					this.ObjectTypeName,
					"] OID [",
					this.OID_Long.ToString(),
					"] PropertyId [",
					id.ToString(),
					"] Value ] [",
					this._fieldMinimumPercentageOfValidMeasurements.ToString(),
					"] Orig Value = [",
					(value != null) ? value.ToString() : null,
					"]."
				}), new object[]
				{
					"Undo"
				});
				object fieldMinimumPercentageOfValidMeasurements = this._fieldMinimumPercentageOfValidMeasurements;
				// The recorded value has to be a boxed double, as stored by the
				// MinimumPercentageOfValidMeasurements setter.
				this._fieldMinimumPercentageOfValidMeasurements = (double)value;
				value = fieldMinimumPercentageOfValidMeasurements;
				return;
			}
			default:
				value = this.OnCustomUndo(id, value);
				return;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Returns this object when the OID matches its own; otherwise the search is left to
		/// OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Matches on this object's own OID first, then hands the deep search to the hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Makes no check against this object's own ids; the result comes entirely from the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook runs, so a call with level 0 reaches the
				// hook as level 1.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its descendants, so the list holds a parent ahead of
				// the sub-objects the hook appends.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced without asking the hook.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FrontBacksideOffsetMeasurement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}
	}
}
