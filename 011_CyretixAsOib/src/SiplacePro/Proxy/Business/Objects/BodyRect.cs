using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Provides methods to configure rectangular shape bodies.
	/// </summary>
	/// <remarks>Provides methods to configure rectangular shape bodies.</remarks>
	/// <since>6.3</since>
	[Serializable]
	public sealed class BodyRect : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		/// <summary>
		/// These initial values match the DefaultValue attributes below: angle 0, reflectivity -1,
		/// width 5, height 1, length 10. The colour starts as default(Color). LoadData overwrites
		/// all six.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		private double _fieldAngle = 0d;
		private int _fieldReflectivity = -1;
		private double _fieldWidth = 5d;
		private double _fieldHeight = 1d;
		private double _fieldLength = 10d;
		#endregion

		#region Constructors
		#pragma warning disable 612,618  //disable warnings about obsolete elements (reverse compatibility...)
		/// <summary>Constructor 1 (This constructor only works when connecting to one SPI adapter. Please use .ctor(Session session) if you are connecting to more than one adapter.)</summary>
		/// <remarks>Constructor 1 (This constructor only works when connecting to one SPI adapter. Please use BodyRect(ProxyArch.Session session) if you are connecting to more than one adapter.)</remarks>
		/// <param name="dAngle">Body angle, as expressed in radians for offset purposes. Default: 0.0. [meta: minValue = 0, maxValue = 360, increment = 1]</param>
		/// <param name="objColor">Changes an object’s color in SIPLACE Pro Desk. [meta: enumSource = SimpleColor]</param>
		/// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1. [meta: minValue = -1, maxValue = 100, increment = 1]</param>
		/// <param name="dWidth">Component body width (without leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		/// <param name="dHeight">Height of specified object in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		/// <param name="dLength">Component body length (not including leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyRect(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dWidth, double? dHeight, double? dLength)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect(dAngle,objColor,nReflectivity,dWidth,dHeight,dLength)");
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// Each attempt builds a fresh data object. Arguments left null are not set on it,
				// so they keep the defaults of the data-contract type, not the field initialisers
				// of this class.
				int numberOfRetriesOnCommunicationError = 0;
				while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect param_initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect();
							if (dAngle.HasValue) param_initialData.Angle = dAngle.Value;
							if (objColor.HasValue) param_initialData.Color = objColor.Value;
							if (nReflectivity.HasValue) param_initialData.Reflectivity = nReflectivity.Value;
							if (dWidth.HasValue) param_initialData.Width = dWidth.Value;
							if (dHeight.HasValue) param_initialData.Height = dHeight.Value;
							if (dLength.HasValue) param_initialData.Length = dLength.Value;

	                        // The fields are loaded from the server's reply, not from the
	                        // arguments, so OID and every value come back from the server.
	                        LoadData(GetChannel().CreateWithInitialData(param_initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException comex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("BodyRect(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dWidth,double? dHeight,double? dLength): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Commit is reached only when the loop ends without an exception escaping.
				transaction.Commit();
			}
		}

		/// <summary>Constructor 1b</summary>
		/// <param name="dAngle">Body angle, as expressed in radians for offset purposes. Default: 0.0. [meta: minValue = 0, maxValue = 360, increment = 1]i</param>
		/// <param name="objColor">Changes an object’s color in SIPLACE Pro Desk. [meta: enumSource = SimpleColor]</param>
		/// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1. [meta: minValue = -1, maxValue = 100, increment = 1]</param>
		/// <param name="dWidth">Component body width (without leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		/// <param name="dHeight">Height of specified object in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		/// <param name="dLength">Component body length (not including leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</param>
		public BodyRect(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dWidth, double? dHeight, double? dLength, Session session)
			:base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect(dAngle,objColor,nReflectivity,dWidth,dHeight,dLength)");
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int numberOfRetriesOnCommunicationError = 0;
				while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect param_initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect();
							if (dAngle.HasValue) param_initialData.Angle = dAngle.Value;
							if (objColor.HasValue) param_initialData.Color = objColor.Value;
							if (nReflectivity.HasValue) param_initialData.Reflectivity = nReflectivity.Value;
							if (dWidth.HasValue) param_initialData.Width = dWidth.Value;
							if (dHeight.HasValue) param_initialData.Height = dHeight.Value;
							if (dLength.HasValue) param_initialData.Length = dLength.Value;

	                        // As in the first constructor, the fields come from the server's reply
	                        // to CreateWithInitialData.
	                        LoadData(GetChannel().CreateWithInitialData(param_initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException comex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("BodyRect(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dWidth,double? dHeight,double? dLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>Property Accessor(For scripting languages which don't support named arguments): Body angle, as expressed in radians for offset purposes. Default: 0.0</summary>
		/// <remarks>Property Accessor(For scripting languages which don't support named arguments): Body angle, as expressed in radians for offset purposes. Default: 0.0</remarks>
		/// <value>Body angle, as expressed in radians for offset purposes. Default: 0.0. [meta: minValue = 0, maxValue = 360, increment = 1]</value>
		[global::System.ComponentModel.DefaultValue(0d)]
		[Documentation("Assign the angle of rotation (degrees)")]
		public double AngleDegrees
		{
			// Angle holds radians and this property converts in both directions. Setting goes
			// through Angle, so it reaches the server, runs in a transaction and is recorded for
			// rollback. With DEGTORAD equal to π/180, 90 becomes about 1.5708, and reading it back
			// may differ from 90 in the last bits.
			get { return Globals.RADTODEG * Angle; }
			set { Angle = value * Globals.DEGTORAD; }
		}

		/// <summary>The IDeserializationCallBackInterface</summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//Reinitialize the session to the static variable instanced on the client, called Session.InitializingSessionForDeserialization
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			//If this is a resource object, then we have to add it to the internal cache (ObjectCache.StaticObjects) so that this object can be found on the server.
			//Objects which are normal objects are added to the hierarchy of objects (ObjectCache.Objects) when the parent property is set to this object
			if(_session != null && IsResourceObject)
			{
				// Normal objects skip this step. Per the comment above, they enter the hierarchy
				// cache when their parent is set.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			//Restore parent
			SetParentsAfterDeserialization();
		}
		#pragma warning restore 612, 618 
		#endregion

		#region Non-Contructors
		/// <summary>Constructor 2</summary>
		/// <remarks>Constructor 2</remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyRect(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyRect()
		{
			// Unlike the constructors that take initial data, the two parameterless-data
			// constructors open no TransactionScope around the create call.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect()");

			int numberOfRetriesOnCommunicationError = 0;
			while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
					}
					else
					{
						// The server chooses every value, and LoadData then replaces the field
						// initialisers with them.
						LoadData(GetChannel().Create());

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException comex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("BodyRect(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        public BodyRect(Session session)
            : base(session)
        {
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect()");

			int numberOfRetriesOnCommunicationError = 0;
			while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
					}
					else
					{
						LoadData(GetChannel().Create());

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException comex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("BodyRect(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
        }

		/// <summary>Initialize local object from data object (reverse compatibility)</summary>
		/// <remarks>for internal use only</remarks>
		/// <param name="data">Data to load from</param>
		/// <param name="parent">The parent of this sub-object</param>
		/// <param name="session">Session which is attached to this object</param>
		internal BodyRect(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect data, IObject parent, Session session)
			:base (session)
		{
			// The parent is set before the data is loaded. The object is added to the parent's
			// sub-object cache only after both steps.
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>Initialize local object from data object</summary>
		/// <remarks>for internal use only</remarks>
		/// <param name="data">Data to load from</param>
		/// <param name="parent">The parent of this sub-object</param>
		/// <param name="aid">How this sub-objects is associated with the parent object</param>
		/// <param name="session">Session which is attached to this object</param>
		internal BodyRect(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect data, IObject parent, AssociationId aid, Session session)
			:base (session) 
		{
			// The same order as the constructor above, with the association id kept for later
			// association updates.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a local client sub-object from a remote CreateSubObject notification.
		/// </summary>
		/// <param name="parent">Local client object</param>
		/// <param name="notificationCreate">Create notification from server</param>
		/// <param name="session">The session.</param>
		internal BodyRect(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			:base (session, notificationCreate) 
		{
			// This object is built from a notification, so no server call is made. The fields keep
			// their initial values unless the embedded update packet carries them.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyRect);

			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// The object counts as loaded even when the notification carried no update.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>Initialize local object from an association</summary>
		/// <param name="parent">The parent on which to load the object</param>
		/// <param name="aid">Type of relationship between this object and parent</param>
		/// <param name="session">The session.</param>
		internal BodyRect(IObject parent, AssociationId aid, Session session)
			:base(session)
		{
			// No data is loaded here. The fields keep their initial values, yet IsLoaded is
			// already set to true.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyRect);
			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region LoadData
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type gives null from the as-cast and is ignored without
			// an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect obj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect;
			if (obj != null)
				LoadData(obj);
		}

        /// <summary>Loads this local object with the data from given data object</summary>
        /// <param name="data">Local data object to load new data from</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect data)
        {
	        // LoadData can be reached from constructors, Reload and LoadDataFromBase. The lock
	        // keeps two loads from interleaving on the same object.
	        lock (LockObject)
	        {
				// A resource object that is already loaded is not loaded again, which keeps
				// LoadData and the caches from looping. It also means Reload leaves such an
				// object's fields unchanged.
				if (IsLoaded && IsResourceObject) return;

				Logger.DoLog("Loading BodyRect with OID: {0}", data.OID);
				//Indicate the object as not loaded or being loaded while Loaddata executes (except for resouce objects, to prevent loops
				IsLoaded = false;

				//Map OID from negative (newly created)to positive (after commit)
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// From here on, the caches are keyed by the mapped OID when a mapping existed.
				SetOid(data.OID);
				base.LoadData(data);

				//Add to local (newly created) non-server object cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				//Attribute field init
				_fieldAngle = data.Angle;
				_fieldColor = data.Color;
				_fieldReflectivity = data.Reflectivity;
				_fieldWidth = data.Width;
				_fieldHeight = data.Height;
				_fieldLength = data.Length;

				//For client objects which are resource objects, have themselves (partial) added to the master cache on the server. This happens after all properties are set.
				if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

				UpdateObjectType(ObjectType.BodyRect);

				// OnLoadDataComplete runs before IsLoaded is set back to true. If anything in this
				// block throws, the object stays marked as not loaded.
				OnLoadDataComplete(data);

				//Indicate the object as having been loaded
				IsLoaded = true;
			}
		}
		#endregion

		#region Reload
		/// <summary>Reload attribute values from server</summary>
		/// <remarks>To be used after manual changes have been made on the machine</remarks>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect.Reload()");

			int numberOfRetriesOnCommunicationError = 0;
			while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
					}
					else
					{
						// The same OID, ParentId and ServerObjectId triple is sent with every
						// setter call on this object.
						var newObject = GetChannel().Reload(OID, ParentId, ServerObjectId);

						// The reply goes through the same LoadData path as creation, including the
						// OID mapping and the resource-object guard.
						LoadData(newObject);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException comex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("BodyRect.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region Attributes
		/// <summary>Attribute (read/write) Angle. Body angle, as expressed in radians for offset purposes. Default: 0.0</summary>
		/// <remarks>Body angle, as expressed in radians for offset purposes. Default: 0.0</remarks>
        /// <value>Body angle, as expressed in radians for offset purposes. Default: 0.0. [meta: minValue = 0, maxValue = 360, increment = 1]</value>
		[global::System.ComponentModel.DefaultValue(0)]
		[Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			get { return _fieldAngle; }
			set { 
				// An unchanged value returns before any transaction or server call. Double.Equals
				// treats NaN as equal to NaN, so assigning NaN a second time also does nothing.
				if (_fieldAngle.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked not alive and no initialisation is
							// running, this pass only probes the connection. There is no break, so
							// the call is tried on a later pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// The server call comes first. If it throws, the rollback record
								// and the local field are left untouched, so local state changes
								// only after the server has accepted the value.
								GetChannel().set_Angle(OID, ParentId, ServerObjectId, value);
								// The old value goes to the rollback manager before the field is
								// overwritten. Swapping these two lines would record the new value
								// as the one to restore.
								RollbackManager.Set(_fieldAngle, PropertyId.BodyRect_Angle, this);
								_fieldAngle = value;

								// The service is marked alive only after a successful call, so the
								// next operation skips the probe.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:double Angle: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}

		/// <summary>Attribute (read/write) Color. Changes an object’s color in SIPLACE Pro Desk.</summary>
		/// <remarks>Changes an object’s color in SIPLACE Pro Desk.</remarks>
		[global::System.ComponentModel.DefaultValue(null)]
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
			set { 
				// System.Drawing.Color.Equals also compares the colour's name and known-colour
				// state. A named colour and an ARGB colour with the same channels are not equal,
				// so the change still goes to the server.
				if (_fieldColor.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// Same order as Angle: the server call, then the old colour to
								// rollback, then the field.
								GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldColor, PropertyId.BodyRect_Color, this);
								_fieldColor = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}

		/// <summary>Attribute (read/write) Reflectivity. Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1</summary>
		/// <remarks>Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1</remarks>
        /// <value>Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1. [meta: minValue = -1, maxValue = 100, increment = 1]</value>
		[RangeValue(-1, 100)]
		[global::System.ComponentModel.DefaultValue(-1)]
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 Reflectivity
		{
			get { return _fieldReflectivity; }
			set { 
				if (_fieldReflectivity.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// Same order as Angle. The RangeValue attribute gives -1 to 100,
								// but nothing in this setter checks it.
								GetChannel().set_Reflectivity(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldReflectivity, PropertyId.BodyRect_Reflectivity, this);
								_fieldReflectivity = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:int Reflectivity: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}

		/// <summary>Attribute (read/write) Width. Component body width (without leads) as expressed in mm's.</summary>
		/// <remarks>Component body width (without leads) as expressed in mm's.</remarks>
        /// <value>Component body width (without leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</value>
		[RangeValue(0, 300)]
		[global::System.ComponentModel.DefaultValue(5)]
		[Documentation("Component body width (without leads) as expressed in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Width
		{
			get { return _fieldWidth; }
			set { 
				if (_fieldWidth.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// Same order as Angle: the server call, then the old width to
								// rollback, then the field.
								GetChannel().set_Width(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldWidth, PropertyId.BodyRect_Width, this);
								_fieldWidth = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:double Width: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}

		/// <summary>Attribute (read/write) Height. Height of specified object in mm's.</summary>
		/// <remarks>Height of specified object in mm's.</remarks>
        /// <value>Height of specified object in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</value>
		[RangeValue(0, 300)]
		[global::System.ComponentModel.DefaultValue(1)]
		[Documentation("Height of specified object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Height
		{
			get { return _fieldHeight; }
			set { 
				if (_fieldHeight.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// Same order as Angle: the server call, then the old height to
								// rollback, then the field.
								GetChannel().set_Height(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldHeight, PropertyId.BodyRect_Height, this);
								_fieldHeight = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:double Height: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}

		/// <summary>Attribute (read/write) Length. Component body length (not including leads) as expressed in mm's.</summary>
		/// <remarks>Component body length (not including leads) as expressed in mm's.</remarks>
        /// <value>Component body length (not including leads) as expressed in mm's. [meta: minValue = 0, maxValue = 300, increment = 0.01]</value>
		[RangeValue(0, 300)]
		[global::System.ComponentModel.DefaultValue(10)]
		[Documentation("Component body length (not including leads) as expressed in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Length
		{
			get { return _fieldLength; }
			set { 
				if (_fieldLength.Equals(value)) return;

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesOnCommunicationError = 0;
					while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
							}
							else
							{
								// Same order as Angle: the server call, then the old length to
								// rollback, then the field.
								GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLength, PropertyId.BodyRect_Length, this);
								_fieldLength = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException comex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("BodyRect:double Length: Got exception!", Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transaction.Commit();
				}
		   }
		}
		#endregion

		#region Method Implementations
		/// <summary>Called when association is changed</summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect.OnUpdatedAssociation()");

			int numberOfRetriesOnCommunicationError = 0;
			while (numberOfRetriesOnCommunicationError < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesOnCommunicationError);
					}
					else
					{
						// The association id is sent as its integer value.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException comex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, comex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesOnCommunicationError, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("BodyRect.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
        	}
		}
		#endregion


		#region IProxy GetProxy
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyRect GetChannel()
		{
			// A channel is fetched through the session manager on every call, keyed by the
			// contract name and this session. This object keeps no reference to it.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyRect>("IBodyRect", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion


		#region Notification processing
		/// <summary>Processes the create notification and updates the local object if necessary.</summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			var aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Notifications change the fields directly, with no server call, no transaction and no
			// rollback record.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nNewVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.BodyRect_Angle:
						SetVersionAndUpdate(PropertyId.BodyRect_Angle, nNewVersion, ref _fieldAngle, (double)packet.NewValue);
						break;
					case PropertyId.BodyRect_Color:
						// The colour comes from its own packet field and is assigned without the
						// version handling the other properties go through.
						_fieldColor = packet.ColorValue;
						break;
					case PropertyId.BodyRect_Reflectivity:
						SetVersionAndUpdate(PropertyId.BodyRect_Reflectivity, nNewVersion, ref _fieldReflectivity, (int)packet.NewValue);
						break;
					case PropertyId.BodyRect_Width:
						SetVersionAndUpdate(PropertyId.BodyRect_Width, nNewVersion, ref _fieldWidth, (double)packet.NewValue);
						break;
					case PropertyId.BodyRect_Height:
						SetVersionAndUpdate(PropertyId.BodyRect_Height, nNewVersion, ref _fieldHeight, (double)packet.NewValue);
						break;
					case PropertyId.BodyRect_Length:
						SetVersionAndUpdate(PropertyId.BodyRect_Length, nNewVersion, ref _fieldLength, (double)packet.NewValue);
						break;
	
					default:
						// Property ids this class does not handle are passed to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region Find Operations
		/// <summary>Traverse the hierarchy from this point to find the specified Object</summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>Object or null if not found</returns>
		public override IObject FindObject(int nOid)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect[{1}]:FindObject({0})", nOid, OID);
			try
			{
				ret = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The log line is written in finally, so an exception also logs "did not find
				// Object" before it propagates.
				if (ret != null)
					Logger.DoLog("BodyRect[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				else
					Logger.DoLog("BodyRect[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
			return ret;
		}

		/// <summary>Traverses the hierarchy from this point and also down the children to find the specified Object</summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>Object or null if not found</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect[{1}]:FindObjectDeep({0})", nOid, OID);
			try
			{
				ret = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
					Logger.DoLog("BodyRect[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				else
					Logger.DoLog("BodyRect[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
			return ret;
		}
		#endregion


		#region Find Operations (Server objects)
		/// <summary>Gets all the child objects of this parent object of Type ServerObjectBase.</summary>
		/// <param name="bOnlyIncludeLoaded">True to only get child objects that are loaded.</param>
		/// <param name="nHierarchyLevel">Current hierarchy level .</param>
		/// <param name="dictServerObjects">Dictionary of child of objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            // The null check sits before the try because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("BodyRect[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>Gets all the child objects of this parent object of Type NonServerObjectBase.</summary>
		/// <param name="childObjects">List of child of objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>Traverse the hierarchy from this point to find the specified Server Object.</summary>
		/// <param name="nServerObjectId">Server Oject ID to search for</param>
		/// <returns>IObject found or null if not found.</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect[{1}]:FindServerObject({0})", nServerObjectId, OID);
			try
			{
				ret = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
					Logger.DoLog("BodyRect[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID);
				else
					Logger.DoLog("BodyRect[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}
			return ret;
		}

		/// <summary>Determines whether this object in is referenced in local object hierarchy</summary>
		/// <param name="nOid">OID to search for</param>
		/// <returns>True if OID is referenced</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting BodyRect[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("BodyRect[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID);
			}
			return ret;
		}
		#endregion

		#region IUndo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used. Each case below writes the field
			// directly, with no server call and no new rollback record.
			UndoProperty up = operation[0];
			PropertyId propertyId = up.Id;
			object val = up.Value;

        	switch (propertyId)
        	{
				case PropertyId.BodyRect_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Angle = _fieldAngle;
					// These casts expect the value types the setters pass to RollbackManager.Set:
					// double, Color and int. Another boxed type would throw InvalidCastException.
					_fieldAngle = (double)val;
					val = tmpBodyRect_Angle;
					break;
				case PropertyId.BodyRect_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Color = _fieldColor;
					_fieldColor = (System.Drawing.Color)val;
					val = tmpBodyRect_Color;
					break;
				case PropertyId.BodyRect_Reflectivity:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Reflectivity = _fieldReflectivity;
					_fieldReflectivity = (int)val;
					val = tmpBodyRect_Reflectivity;
					break;
				case PropertyId.BodyRect_Width:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Width = _fieldWidth;
					_fieldWidth = (double)val;
					val = tmpBodyRect_Width;
					break;
				case PropertyId.BodyRect_Height:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeight + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Height = _fieldHeight;
					_fieldHeight = (double)val;
					val = tmpBodyRect_Height;
					break;
				case PropertyId.BodyRect_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + val + "].", "Undo");
					object tmpBodyRect_Length = _fieldLength;
					_fieldLength = (double)val;
					val = tmpBodyRect_Length;
					break;

        		default:
					// Ids other than the six handled here go to the custom undo hook.
					val = OnCustomUndo(propertyId, val);
            		break;
			}

		}
		#endregion

		#region Internal Find Operations
		/// <summary>Search for an object by OID starting with this object</summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>IObject or null if not found</returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// A match on this object's own OID returns without consulting the hook.
				if (OID == nOid) return this;

				IObject ret = null;

				ret = OnInternalFindObject(nOid);

				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>Search for object by OID starting with this object and additionally to child objects</summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>IObject or null if not found</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject ret = null;

				// Same rule as InternalFindObject: this object's own OID wins before the deeper
				// search runs.
				if (OID == nOid) return this;
	
				ret = OnInternalFindObjectDeep(nOid);

				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFind (Server Objects)
		/// <summary>Find a server object with this id in this hierarchy.</summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				// Unlike the OID searches, this object's own id is not compared here. Only the
				// hook is consulted.
				IObject ret = null;
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>Gets all the child objects of this parent object.</summary>
        /// <param name="bOnlyIncludeLoaded">True to only get child objects that are loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level this is being callled at.</param>
        /// <param name="dictServerObjects">List of child of objects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Only the local copy is raised, so the caller's level is unchanged and the hook
				// sees one level deeper. Called with 0, the hook receives 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>Gets all the child objects of this parent object.</summary>
        /// <param name="childObjects">List of child of objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself before its children. Nothing here checks whether it is
				// already in the list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>Determines whether the specified OID is referenced in this hierarchy.</summary>
		/// <param name="nOid">ID to search for.</param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// This object's own OID counts as referenced, so the hook runs only for other ids.
				if (OID == nOid) return true;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BodyRect.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        #endregion
	} //class
}
