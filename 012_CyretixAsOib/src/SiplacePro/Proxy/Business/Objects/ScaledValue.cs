namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	//***************************************
	// DO NOT MODIFY THIS FILE
	// This file is generated and will be overwritten when code is regenerated
	//***************************************
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.ServiceModel;
	using System.Runtime.Serialization;
	using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using ProxyBizObjects=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using ProxyBizTypes=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;
	[Serializable]
	public sealed class ScaledValue : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		#region Fields
		private ProxyBizTypes.SIUnit _fieldUnit;
		private ProxyBizTypes.ScalingFactor _fieldScalingFactorType;
		private double _fieldDisplayValue;
		#endregion

		#region Implementation
		#endregion

		#region Optional Internal Methods
		#endregion

		#region Business Rule Call Back Methods
		/// <summary>
		/// A check on cleared limits triggers a full reload of the business rules.
		/// </summary>
		private void OnClearLimitsBusinessRuleCheck()
		{
			BusinessRuleReload();
		}
		#endregion //Business Rule CallBack Methods

		#region Events

		#endregion //Events

		#region Deserialization
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// A deserialized object has no session yet. It is bound to the session the
			// architecture set aside for deserialization before any cache registration is tried.
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, and only if a deserialization
			// session exists. Otherwise the object stays outside the cache.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			// Parent links are restored last, after the session is set and the object is cached.
			this.SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the ScaledValue subobject.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ScaledValue()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue()");
			}
			int i=0;
			// The retry counter is passed by ref to the helper methods, which decide how far it
			// moves. If they never advance it, the loop cannot end through its condition.
			while(i<SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session reports the service as down and is not initializing, no
					// channel call is attempted. The alive check runs instead and the loop starts
					// over.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						// continue skips the call below, so the attempt counted here is only the
						// one the alive check charged to i.
						continue;
					}
					// Create asks the service for a new object and loads the contract it returns.
					// If every attempt fails, the constructor returns an instance that was never
					// loaded, without throwing.
					LoadData(GetChannel().Create());
					// A successful call marks the service as alive again, so later calls skip the
					// forced alive check.
					SessionInstance.IsServiceAlive = true;
					break;

				}
				catch(CommunicationException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates a new instance of the ScaledValue subobject.
		/// </summary>
		/// <param name="session">The session object.</param>
		public ScaledValue(ProxyArch.Objects.Session session) : base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue()");
			}
			int i=0;
			while(i<SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;

				}
				catch(CommunicationException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <summary>
		/// Creates a new instance of the ScaledValue subobject.
		/// </summary>
		/// <param name="data">A contract holding subobject data. The contract is returned from the service
		/// implementation, which owns the actual business object.</param>
		/// <param name="parent">Parent of this subobject.</param>
		internal ScaledValue(DataContracts.Business.Objects.ScaledValue data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// Set parent but prevent us from being added to the parent's children collection
			// because parent is a list, and we will be added later. We don't want to be added now
			// because we are in a constructor, and the list hasn't been constructed yet.
			SetParent(parent, true, true);

			// Get the values from the data contract.
			LoadData(data);

			// Registration in the subobject cache needs both the parent and the OID, so it comes
			// after SetParent and LoadData.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new instance of the ScaledValue subobject.
		/// </summary>
		/// <param name="data">A contract holding subobject data. The contract is returned from the service
		/// implementation, which owns the actual business object.</param>
		/// <param name="parent">Parent of this subobject.</param>
		/// <param name="aid">The AssociationId.</param>
		internal ScaledValue(DataContracts.Business.Objects.ScaledValue data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Set parent but prevent us from being added to the parent's children collection
			// because parent is a list, and we will be added later. We don't want to be added now
			// because we are in a constructor, and the list hasn't been constructed yet.
			SetParent(parent, false, true);

			// Get the values from the data contract.
			LoadData(data);

			// The association id is stored only after the data is loaded and before the cache
			// registration, so it is in place when the object is cached.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new instance of the ScaledValue subobject.
		/// </summary>
		/// <param name="parent">Parent of subobject we are creating.</param>
		/// <param name="notificationCreate">Notification information used to create new subobject.</param>
		internal ScaledValue(ProxyArch.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			// An object built from a notification gets no contract data, so its object type has to
			// be set explicitly here.
			UpdateObjectType(Types.ObjectType.ScaledValue);

			// A create notification may carry no update. In that case the fields keep their
			// defaults: an undefined unit, no scaling factor and a display value of 0.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set without a server round trip, because the notification is the only
			// source of the values.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new instance of the Proxy.Business.ScaledValue Business Object.
		/// </summary>
		/// <param name="parent">Parent of subobject we are creating</param>
		/// <param name="aid">The AssociationId.</param>
		internal ScaledValue(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(Types.ObjectType.ScaledValue);

			_aid = aid;
			// This object is treated as loaded while its fields still hold their defaults, because
			// nothing is fetched from the server.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion //Constructors
		#region Load Data
		/// <summary>
		/// Loads base object data from the serialized data contract.
		/// </summary>
		/// <param name="data">Subobject data.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A contract of any other type is ignored without an error, and the current field
			// values stay in place.
			DataContracts.Business.Objects.ScaledValue scaledValue = data as DataContracts.Business.Objects.ScaledValue;
			if (scaledValue != null)
			{
				LoadData(scaledValue);
			}
		}
		/// <summary>
		/// Loads object data from the serialized data contract.
		/// </summary>
		/// <param name="data">Subobject data.</param>
		internal void LoadData(DataContracts.Business.Objects.ScaledValue data)
		{
			// The lock keeps a notification or a reload from seeing a half-filled object while the
			// fields are copied from the contract.
			lock (this.LockObject)
			{
				// Resource objects are loaded once. Later loads, including the one done by Reload,
				// return here without touching the fields.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ScaledValue with OID: {0}", data.OID_Long);

				// IsLoaded stays false while the fields are being replaced. It becomes true again
				// only after OnLoadDataComplete has run.
				IsLoaded = false;

				// If the OID is negative, then it was fixed by the service, so we need to map it for the client.
				if (data.OID_Long < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				}
				// The OID has to be set before base.LoadData and before the cache registration
				// below, because both are keyed by OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);
				// Every loaded instance is registered as newly created under its OID. Resource
				// objects are additionally registered as static entries a few lines below.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				// The unit and the scaling factor arrive as plain ints and are cast straight to
				// the enums. An int with no matching enum member is stored unchanged.
				_fieldUnit = (ProxyBizTypes.SIUnit) data.Unit_Int;
				_fieldScalingFactorType = (ProxyBizTypes.ScalingFactor) data.ScalingFactorType_Int;
				_fieldDisplayValue = data.DisplayValue;
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				UpdateObjectType(Types.ObjectType.ScaledValue);

				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region Custom Create & Reload
		#endregion

		/// <summary>
		/// Reload replaces the cached fields with the server's current values. For a resource
		/// object that is already loaded, LoadData returns early, so the fields are not refreshed.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue.Reload()");
			}
			int i=0;
			while(i<SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					// The object is addressed by its own OID, its parent id and the server object
					// id. The same triple is used by every channel call in this class.
					DataContracts.Business.Objects.ScaledValue data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;

				}
				catch(CommunicationException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#region Public Methods

		#endregion

		#region Public Properties
		/// <summary>
		/// <para>Default Value: None</para><para>Read/Write</para>
		/// <para></para>
		/// <para>The unit of the scaled value.</para>
		/// </summary>
		[System.ComponentModel.DefaultValue(ProxyBizTypes.SIUnit.Undefined)]
		[Documentation("The unit of the scaled value.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.SIUnit Unit
		{
			get
			{
				return _fieldUnit;
			}
			set
			{
				// An equal value returns before any transaction or server call, so setting the
				// current value opens no scope and adds nothing to the undo history.
				if (this._fieldUnit.Equals(value))
				return;

				// Each setter opens its own transaction scope on the session, so the server write
				// and the undo record form one unit that can be committed or abandoned together.
				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// The server call comes first, so a call that throws leaves the local
						// field and the undo record untouched. A retry then repeats the whole step
						// without recording the old value twice.
						GetChannel().set_Unit_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
						// The previous value is recorded for undo only after the server has
						// accepted the new one. The field is updated only after that, so the
						// recorded value is always the one being replaced.
						RollbackManager.Set(this._fieldUnit, Types.PropertyId.ScaledValue_Unit, this);
						_fieldUnit = value;
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:ProxyBizTypes.SIUnit Unit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Commit is reached once the loop ends, whether it ended through a successful
				// break or because the attempts ran out. An exception that is not a connection
				// error leaves the using block without a commit, and the scope is disposed
				// uncommitted.
				transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Default Value: None</para><para>Read/Write</para>
		/// <para></para>
		/// <para>The scaling factor.</para>
		/// </summary>
		[System.ComponentModel.DefaultValue(ProxyBizTypes.ScalingFactor.None)]
		[Documentation("The scaling factor.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.ScalingFactor ScalingFactorType
		{
			get
			{
				return _fieldScalingFactorType;
			}
			set
			{
				if (this._fieldScalingFactorType.Equals(value))
				return;

				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						GetChannel().set_ScalingFactorType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
						RollbackManager.Set(this._fieldScalingFactorType, Types.PropertyId.ScaledValue_ScalingFactorType, this);
						_fieldScalingFactorType = value;
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:ProxyBizTypes.ScalingFactor ScalingFactorType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Read Only.</para>
		/// <para></para>
		/// <para></para>
		/// </summary>
		[Model(false)]
		public double Value
		{
			// Value is not cached. Every read is a round trip to the service, with the same retry
			// rules as the setters.
			get
			{
				double returnValue = default(double);
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						returnValue = GetChannel().get_Value_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:double Value: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				// If every attempt failed with a connection error, the default of 0 is returned
				// and no exception reaches the caller.
				return returnValue;
			}
		}

		/// <summary>
		/// <para>Read Only.</para>
		/// <para></para>
		/// <para></para>
		/// </summary>
		[Model(false)]
		public double RawScalingFactor
		{
			get
			{
				double returnValue = default(double);
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						returnValue = GetChannel().get_RawScalingFactor_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:double RawScalingFactor: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				// After exhausting the retries on connection errors, this returns 0, the same as
				// the Value getter.
				return returnValue;
			}
		}

		/// <summary>
		/// <para>Read Only.</para>
		/// <para></para>
		/// <para></para>
		/// </summary>
		[Model(false)]
		public int RawScalingFactorExponent
		{
			get
			{
				int returnValue = default(int);
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						returnValue = GetChannel().get_RawScalingFactorExponent_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:int RawScalingFactorExponent: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				// An exponent of 0 is also what is returned when no attempt succeeded, so that
				// case cannot be told apart from a real result of 0.
				return returnValue;
			}
		}

		/// <summary>
		/// <para>Default Value: 0</para><para>Read/Write</para>
		/// <para></para>
		/// <para>The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value.</para>
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double DisplayValue
		{
			// The display value is served from the local field, which is kept in step by setters,
			// reloads, notifications and undo.
			get
			{
				return _fieldDisplayValue;
			}
			set
			{
				// For doubles, Equals treats NaN as equal to NaN, so assigning NaN twice is also a
				// no-op. A comparison with == would send it every time.
				if (this._fieldDisplayValue.Equals(value))
				return;

				using(TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
				int i=0;
				while(i<SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						GetChannel().set_DisplayValue_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
						RollbackManager.Set(this._fieldDisplayValue, Types.PropertyId.ScaledValue_DisplayValue, this);
						_fieldDisplayValue = value;
						SessionInstance.IsServiceAlive = true;
						break;

					}
					catch(CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch(Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue:double DisplayValue: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScope.Commit();
				}
			}
		}


		#endregion

		#region Notification Update Methods

		/// <summary>
		/// Method is called when AssociationId has been set and needs to be updated by the server.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue.OnUpdatedAssociation()");
			}
			int i=0;
			while(i<SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					// The association id is sent as an int. This is the only channel call here
					// whose first argument is not OID_Long.
					GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;

				}
				catch(CommunicationException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException e)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch(Exception e)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		#endregion

		#region Channel Methods

		private ServiceContracts.Business.Objects.IScaledValue GetChannel()
		{
			// A channel is looked up on every call rather than kept in a field. This lets each
			// retry pick up whatever the session manager currently holds for the session.
			return SessionManager.GetChannel<ServiceContracts.Business.Objects.IScaledValue>("IScaledValue", SessionInstance);
		}

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Notification Process Methods

		/// <summary>
		/// Processes SubObject create notification.
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id is read from the notification here. The custom hook receives the
			// whole notification.
			Types.AssociationId aid = (Types.AssociationId) notificationCreate.AID_Int;


			// Custom Code
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Processes SubObject delete notification.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			// The return value of the custom hook is passed straight back to the caller.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes notification update.
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive. Each one changes at most one field.
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version=updatePacket.Version;
				Types.PropertyId propertyId=(Types.PropertyId) updatePacket.PropertyId_Int;
				switch (propertyId)
				{
					case Types.PropertyId.ScaledValue_Unit:
					{
						// SetVersionAndUpdate receives the packet version together with the field
						// by ref, so the decision whether to overwrite the field is made there and
						// not here.
						this.SetVersionAndUpdate(Types.PropertyId.ScaledValue_Unit, version, ref this._fieldUnit, (ProxyBizTypes.SIUnit) (updatePacket.NewValue));
						
						break;
					}
						
					case Types.PropertyId.ScaledValue_ScalingFactorType:
					{
						this.SetVersionAndUpdate(Types.PropertyId.ScaledValue_ScalingFactorType, version, ref this._fieldScalingFactorType, (ProxyBizTypes.ScalingFactor) (updatePacket.NewValue));
						
						break;
					}
						
					case Types.PropertyId.ScaledValue_DisplayValue:
					{
						// NewValue is unboxed directly to double. The boxed value has to be a
						// double for this cast to succeed.
						this.SetVersionAndUpdate(Types.PropertyId.ScaledValue_DisplayValue, version, ref this._fieldDisplayValue, (double) (updatePacket.NewValue));
						
						break;
					}
						
					default:
					{
						// Property ids that this class does not handle are passed on to the custom
						// hook, so a packet for another property is not lost.
						OnCustomProcessUpdateNotification(updatePacket);
						break;
					}
				}
			}
		}
		#endregion
		#region Find Object
		/// <summary>
		/// Finds object from current Object and validates if supplied OID is associated with current Object.
		/// </summary>
		/// <param name="nOid"></param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The int overload widens to long and forwards. Every int value maps to the same long,
			// so the result is the same as calling the long overload.
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Finds object from current Object and validates if supplied OID is associated with current Object.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObject=null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				foundObject = this.InternalFindObject(nOid);
				return foundObject;
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The log line is written whether the search succeeded, missed or threw. When it
				// threw, it reports that nothing was found.
				if (foundObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}

		/// <summary>
		/// Finds object in current tree.  Performing a Deep search.
		/// </summary>
		/// <param name="nOid"></param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds object in current tree.  Performing a Deep search.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObject=null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				foundObject = this.InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
		/// Gets dictionary of child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only get server objects already in memory.</param>
		/// <param name="dictServerObjects">List of all children.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count is logged in the finally block, so the number of entries in the
				// dictionary is recorded even when the search throws.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}
		#endregion //GetChildObjects

		#region GetChildSubObjects
		/// <summary>
		/// Gets list of child subobjects.
		/// </summary>
		/// <param name="childObjects">List of all children.</param>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //GetChildSubObjects

		#region FindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject foundServerObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				foundServerObject = this.InternalFindServerObject(nServerObjectId);
				return foundServerObject;
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundServerObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundServerObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}

		#endregion //FindServerObject

		#region IsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Finds whether the OID is referenced elsewhere in the tree
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean isReferencedInHierarchy = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValue[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				isReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
				return isReferencedInHierarchy;
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, this.OID_Long);
			}
		}

		#endregion //IsReferencedInHierarchy

		#region Undo

		void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is undone. Each setter records one property
			// per change.
			UndoProperty property = operation[0];
			Types.PropertyId propertyId = property.Id;
			object origValue = property.Value;
			switch (propertyId)
			{
				case Types.PropertyId.ScaledValue_Unit:
				{
					// The log writes the value being replaced and the value being restored. Undo
					// changes only the local field and makes no server call.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUnit + "] Orig Value = [" + origValue + "].", "Undo");
					// The current value is kept so that the undone value ends up in origValue, the
					// value that was in place before this undo.
					object tempValue = (object) _fieldUnit;
					// The stored original value is unboxed to the enum. It was recorded from the
					// same field type in the setter, so the cast matches.
					_fieldUnit = (ProxyBizTypes.SIUnit) origValue;
					origValue = tempValue;
					break;
				}
				case Types.PropertyId.ScaledValue_ScalingFactorType:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScalingFactorType + "] Orig Value = [" + origValue + "].", "Undo");
					object tempValue = (object) _fieldScalingFactorType;
					_fieldScalingFactorType = (ProxyBizTypes.ScalingFactor) origValue;
					origValue = tempValue;
					break;
				}
				case Types.PropertyId.ScaledValue_DisplayValue:
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDisplayValue + "] Orig Value = [" + origValue + "].", "Undo");
					object tempValue = (object) _fieldDisplayValue;
					_fieldDisplayValue = (double) origValue;
					origValue = tempValue;
					break;
				}
				default:
				{
					// Unknown property ids go to the custom undo hook, which returns the value
					// that then stands in origValue.
					origValue = OnCustomUndo(propertyId, origValue);
					break;
				}
			}
		}

		#endregion //Undo

		#region Internal GetChildServerObjects
		/// <summary>
		/// Gets dictionary of child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only get server objects already in memory.</param>
		/// <param name="dictServerObjects">List of all children.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the current object in the tree hierarchy.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{

			try
			{
				// The level is raised before the hook, so the hook sees the children one level
				// below this object.
				nHierarchyLevel++;
					OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //Internal GetChildServerObjects

		#region Internal Method
		#region InternalFindObject
		/// <summary>
		/// Internal method to find object from current Object and validates if supplied OID is associated with current Object.
		/// </summary>
		/// <param name="nOid"></param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal method to find object from current Object and validates if supplied OID is associated with current Object.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			// Since this is an internal method, we don't log anything
			try
			{
				// A matching OID is answered locally. Only a miss is passed on to the hook.
				if (nOid == this.OID_Long)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //InternalFindObject

		#region InternalFindObjectDeep
		/// <summary>
		/// Internal method to find object in current tree.  Performing a Deep search.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal method to find object in current tree.  Performing a Deep search.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			// Since this is an internal method, we don't log anything
			try
			{
				// The deep search first checks this object, then continues into the tree through
				// the hook.
				if (nOid == this.OID_Long)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //InternalFindObjectDeep

		#region InternalFindServerObject
		/// <summary>
		/// Internal method to find a server object.
		/// </summary>
		/// <param name="nServerObjectId">OID of object to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal method to find a server object.
		/// </summary>
		/// <param name="nServerObjectId">OID of object to find.</param>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			// Since this is an internal method, we don't log anything
			try
			{
				// A server object search never matches this object itself, because it is not a
				// server object. The search goes straight to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //InternalFindServerObject

		#region InternalGetChildSubObjects
		/// <summary>
		/// Internal method to get list of child subobjects.
		/// </summary>
		/// <param name="childObjects">List of all children.</param>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{

			try
			{
				// This object adds itself before the hook adds its children, so the list starts
				// with the parent.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Finds whether the OID is referenced elsewhere in the tree
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			// Since this is an internal method, we don't log anything
			try
			{
				// An object counts as referenced when the OID is its own. Other OIDs are left to
				// the hook.
				if (nOid == this.OID_Long)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValue.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion //InternalIsReferencedInHierarchy
		#endregion //Internal Methods
	
		#region Undo
		#endregion
		
	}

}
