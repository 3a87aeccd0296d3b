/*
 * Client-side mirror of one fiducial definition held on a remote server: every field is kept
 * locally, and every write goes to the server before the local copy changes. An instance is filled
 * in one of two ways. Some constructors ask the server to create the object, and LoadData copies
 * the returned data in; the others build it from data or notifications the session already holds.
 * Each write holds LockObject inside a TransactionScope, retries through ReliableChannelHelper,
 * and records the old value with RollbackManager so that IUndo.Undo can put it back. The shape
 * sub-object in _fieldFidShape is kept in step by LoadData and by create and delete notifications,
 * and the hierarchy search methods descend into it.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>This object models a fiducial definition for a component. It inherits of the object 'DIP' (device independent part). A fiducial makes it possible to correct the position of the component. For correction purposes more than one fiducial can be used.</summary>
	[Serializable]
	public sealed class FiducialDIPF : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields.
		/// <summary>
		/// These initial values only show before data arrives. LoadData overwrites all eight
		/// non-shape fields. The notification-based constructors never call LoadData, so there
		/// these values stay until an update packet replaces them.
		/// </summary>
		private double _fieldLength = 10;
		private double _fieldWidth = 10;
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.2;
		/// <summary>
		/// Holds the current shape sub-object, or null. It is typed as ObjectBase so that any of
		/// the seven classes listed in the UnionType attribute on FidShape fits. The fields are
		/// replaced by LoadData, NewFiducialShapeType (through Reload), and create and delete
		/// notifications.
		/// </summary>
		private ObjectBase _fieldFidShape;
		/// <summary>
		/// Has no public setter. Only LoadData and FidShapeType update packets change it.
		/// </summary>
		private FidShapeType _fieldFidShapeType = FidShapeType.Rectangle;
		private Boolean _fieldIsComplete;
		private Boolean _fieldPlaceWhenPresent = true;
		/// <summary>
		/// Has no initializer, so it holds the enum's zero value until LoadData or an update packet
		/// sets it.
		/// </summary>
		private FiducialEvaluationMode _fieldEvaluationMode;
		#endregion

		/// <summary> Overloaded constructor
		///
		///</summary>
		/// <param name="bPlaceWhenPresent">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.PlaceWhenPresent"/> to activate the preset value), Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1</param>\n
		/// <param name="bIsComplete">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.IsComplete"/> to activate the preset value), If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet.</param>\n
		/// <param name="dSizeTolY">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.SizeTolY"/> to activate the preset value)</param>\n
		/// <param name="dSizeTolX">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.SizeTolX"/> to activate the preset value)</param>\n
		/// <param name="dWidth">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.Width"/> to activate the preset value)</param>\n
		/// <param name="dLength">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.Length"/> to activate the preset value)</param>\n
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialDIPF(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Boolean? bIsComplete, Boolean? bPlaceWhenPresent, FiducialEvaluationMode? objEvaluationMode)
		{
			// The start message is built and written only when debug logging is on.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)");
			}
			// The server creation runs inside a session transaction. Commit is reached only if no
			// exception escapes the retry loop; a rethrow leaves the using block without
			// committing.
			using (var transaction = new TransactionScope(SessionInstance))
			{
				// The counter is passed by ref to ReliableChannelHelper, so the helper, not this
				// loop, decides how fast the attempts run out.
				var retryCount = 0;
				// Holding LockObject keeps LoadData and the other locked members of this instance
				// from running at the same time as the creation.
				lock (LockObject) 
				{
					// The loop ends in one of three ways: a successful break, a rethrown
					// exception, or retryCount reaching the session's MaxNumberOfRetryAttempts.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							// If the service is marked dead, the code does not call it. It lets
							// the helper check liveness and starts the loop over. While the
							// session is initializing, this check is skipped.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								// The continue re-tests the loop bound with whatever retryCount
								// the helper left behind.
								continue;
							}
							// Only arguments that have a value are copied onto the contract
							// object; the others keep whatever that object starts with. For
							// example, (5, null, null, null, true, null, null) sets only Length =
							// 5 and IsComplete = true.
							var initialData = new Contracts.Data.Business.Objects.FiducialDIPF();
							if (dLength.HasValue)
							{
								initialData.Length = dLength.Value;
							}
							if (dWidth.HasValue)
							{
								initialData.Width = dWidth.Value;
							}
							if (dSizeTolX.HasValue)
							{
								initialData.SizeTolX = dSizeTolX.Value;
							}
							if (dSizeTolY.HasValue)
							{
								initialData.SizeTolY = dSizeTolY.Value;
							}
							if (bIsComplete.HasValue)
							{
								initialData.IsComplete = bIsComplete.Value;
							}
							if (bPlaceWhenPresent.HasValue)
							{
								initialData.PlaceWhenPresent = bPlaceWhenPresent.Value;
							}
							if (objEvaluationMode.HasValue)
							{
								// The contract carries the enum as its integer value, so the cast
								// is needed here. LoadData casts it back.
								initialData.EvaluationMode_Int = (Int32) objEvaluationMode.Value;
							}
							// The server creates the object from the initial data and returns its
							// full state. LoadData then copies that state into the fields and
							// registers the instance in the session's object cache.
							LoadData(GetChannel().CreateWithInitialData(initialData));
							// A call that succeeds marks the service alive, so later calls skip
							// the liveness check above.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							// Communication and socket failures are both handed to the helper
							// together with the counter. Any other exception is logged and
							// rethrown, which stops retrying at once.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}
						catch (Exception eException)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
							throw;
						}
					}
				}
				// The transaction is committed after the lock is released, and only once the loop
				// has finished without throwing.
				transaction.Commit();
			}
		}
		/// <summary> Overloaded constructor
		///
		///</summary>
		/// <param name="bPlaceWhenPresent">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.PlaceWhenPresent"/> to activate the preset value), Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1</param>\n
		/// <param name="bIsComplete">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.IsComplete"/> to activate the preset value), If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet.</param>\n
		/// <param name="dSizeTolY">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.SizeTolY"/> to activate the preset value)</param>\n
		/// <param name="dSizeTolX">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.SizeTolX"/> to activate the preset value)</param>\n
		/// <param name="dWidth">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.Width"/> to activate the preset value)</param>\n
		/// <param name="dLength">(Optional parameter not necessary to be set. Remove comment mark <see cref="FiducialDIPF.Length"/> to activate the preset value)</param>\n
		/// <param name="session">The session to use. If no session is provided, a session is picked from thread-local data.</param>\n
		public FiducialDIPF(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Boolean? bIsComplete, Boolean? bPlaceWhenPresent, FiducialEvaluationMode? objEvaluationMode, Session session) : base(session)
	    {
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF(dLength,dWidth,dSizeTolX,dSizeTolY,bIsComplete,bPlaceWhenPresent,(DataContractBizTypes.FiducialEvaluationMode)(int)objEvaluationMode)");
			}
			// The steps here match the obsolete overload above. The difference is that the given
			// session goes to the base constructor and the error log names this overload.
			using (var transaction = new TransactionScope(SessionInstance))
			{
				var retryCount = 0;
				lock (LockObject) 
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try 
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// As above, any argument left null is not sent, so the server-side
							// creation default applies to that property.
							var initialData = new Contracts.Data.Business.Objects.FiducialDIPF();
							if (dLength.HasValue)
							{
								initialData.Length = dLength.Value;
							}
							if (dWidth.HasValue)
							{
								initialData.Width = dWidth.Value;
							}
							if (dSizeTolX.HasValue)
							{
								initialData.SizeTolX = dSizeTolX.Value;
							}
							if (dSizeTolY.HasValue)
							{
								initialData.SizeTolY = dSizeTolY.Value;
							}
							if (bIsComplete.HasValue)
							{
								initialData.IsComplete = bIsComplete.Value;
							}
							if (bPlaceWhenPresent.HasValue)
							{
								initialData.PlaceWhenPresent = bPlaceWhenPresent.Value;
							}
							if (objEvaluationMode.HasValue)
							{
								initialData.EvaluationMode_Int = (Int32) objEvaluationMode.Value;
							}
							// Create and load happen in one step, so the instance has its OID and
							// cache entry before the constructor returns.
							LoadData(GetChannel().CreateWithInitialData(initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}
						catch (Exception eException)
						{
							Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(double? dLength,double? dWidth,double? dSizeTolX,double? dSizeTolY,bool? bIsComplete,bool? bPlaceWhenPresent,ProxyBizTypes.FiducialEvaluationMode? objEvaluationMode, ProxyArch.Session session): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
							throw;
						}
					}
				}
				transaction.Commit();
			}
		}
		/// <summary> Overloaded constructor
		///
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialDIPF(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Boolean? bIsComplete, Boolean? bPlaceWhenPresent) : this(dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, null, Session.CurrentSession)
		{
		}
		/// <summary> Overloaded constructor
		///
		///</summary>
		public FiducialDIPF(Double? dLength, Double? dWidth, Double? dSizeTolX, Double? dSizeTolY, Boolean? bIsComplete, Boolean? bPlaceWhenPresent, Session session) : this(dLength, dWidth, dSizeTolX, dSizeTolY, bIsComplete, bPlaceWhenPresent, null, session)
		{
		}

		/// <summary>
		/// Ignores both arguments. It runs BusinessRuleReload and then returns whatever FidShape
		/// holds afterwards, so NewFiducialShapeType ends up returning the current shape field.
		/// </summary>
		private ObjectBase OnNewFiducialShapeType_IntBusinessRuleCheck(ObjectBase proxyReturn, FidShapeType newVal)
		{
			BusinessRuleReload();
			return FidShape;
		}

		/// <summary>
		/// Runs after binary deserialization, when the non-serialized links to the session, the
		/// cache and the parents still have to be rebuilt.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is set first because the cache registration and the parent restoration
			// below both work through it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are added to the session's static cache. If no session was
			// available, the object is not registered, but its parents are still restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		
		/// <summary> Overloaded constructor
		///
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialDIPF()
		{
			// Asks the server to create the object with all server defaults. Unlike the overloads
			// with initial values, this one does not use a TransactionScope.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF()");
			}
			var retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// Create takes no initial data. The server decides every value, and
						// LoadData then copies those values in, replacing the field initializers.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (Exception eException)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
						throw;
					}
				}
			}
		}
		/// <summary> Overloaded constructor
		///
		///</summary>
		public FiducialDIPF(Session session) : base(session)
		{
			// The session-based form of the parameterless constructor. Its retry and liveness
			// handling match the obsolete overload.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF()");
			}
			var retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// As above, the server supplies all values and the returned data is loaded
						// and cached in one step.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (Exception eException)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialDIPF(ProxyArch.Session session): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
						throw;
					}
				}
			}
		}
		/// <summary> Memberwise constructor
		///
		///</summary>
		internal FiducialDIPF(Contracts.Data.Business.Objects.FiducialDIPF data, IObject parent, Session session) : base(session)
		{
			// Wraps data the session already has for a child of parent. No server call is made.
			// The object is linked to the parent, loaded, and added to the parent's sub-object
			// cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary> Memberwise constructor
		///
		///</summary>
		internal FiducialDIPF(Contracts.Data.Business.Objects.FiducialDIPF data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Same as the overload above, except for the second SetParent flag and storing the
			// association id that places this object under its parent.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is the value that OnUpdatedAssociation later sends to the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary> Memberwise constructor
		///
		///</summary>
		internal FiducialDIPF(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// LoadData is not called on this path, so the object type has to be set explicitly.
			UpdateObjectType(ObjectType.FiducialDIPF);
			// A create notification may carry the initial property values as an update. If it
			// does, they are applied here; otherwise the field initializers remain.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object is marked loaded even if only default values are present, so it counts as
			// ready at once.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary> Memberwise ctor
		///
		///</summary>
		internal FiducialDIPF(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Builds an empty placeholder child from the association only. Fields keep their
			// initializers until notifications or a Reload fill them.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialDIPF);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>Loads object data of specific base class.</summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type fails the as-cast and is ignored. Nothing is loaded
			// and no exception is raised.
			var objectData = data as Contracts.Data.Business.Objects.FiducialDIPF;
			if (objectData != null)
			{
				LoadData(objectData);
			}
		}

		/// <summary> Loads object data for this instance.</summary>
		internal void LoadData(Contracts.Data.Business.Objects.FiducialDIPF data)
		{
			lock (LockObject) 
			{
				// A resource object that has already been loaded is never overwritten. Because of
				// this, a Reload of such an object fetches data but leaves every field unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Common.Proxy.Logging.Logger.DoLog("Loading FiducialDIPF with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole copy and is set back to true at the end.
				IsLoaded = false;
				// Negative OIDs are session-local ids that the session maps to server OIDs. For
				// example, data.OID_Long = -5 with MapOids {-5 → 1234} makes this object take OID
				// 1234. A negative id with no map entry is kept as is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before the cache call below, because that call registers the
				// object under OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldLength = data.Length;
				_fieldWidth = data.Width;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				// The integer is cast straight to the enum. C# keeps any integer value, including
				// one that no named member of FidShapeType has.
				_fieldFidShapeType = (FidShapeType) data.FidShapeType_Int;
				_fieldIsComplete = data.IsComplete;
				_fieldPlaceWhenPresent = data.PlaceWhenPresent;
				_fieldEvaluationMode = (FiducialEvaluationMode) data.EvaluationMode_Int;
				// When the data carries a shape, its ObjectType_Int selects which of the seven
				// shape classes to use. The cases are independent if statements without else, and
				// each compares against a different value.
				if (data.FidShape != null)
				{
					// If the current shape has the same OID as the incoming one, that instance is
					// refreshed in place, so references held elsewhere stay valid. Otherwise
					// GetOrCreateUnion supplies an instance with this object as parent. For
					// example, a current shape with OID 42 and incoming OID 42 is refreshed;
					// incoming OID 43 replaces it.
					if (data.FidShape.ObjectType_Int == 255)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeEllipse)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeEllipse)data.FidShape);
						}
						else
						{
							// The replacement comes from the session through ObjectInstanceHelper,
							// with this object as the new parent.
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse, FidShapeEllipse>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 253)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeRectangle)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeRectangle)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle, FidShapeRectangle>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 254)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeDiamond)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeDiamond)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond, FidShapeDiamond>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 256)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeCross)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeCross)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross, FidShapeCross>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 345)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeBarcode)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeBarcode)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode, FidShapeBarcode>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 609)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeEdge)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeEdge)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge, FidShapeEdge>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge)(data.FidShape)), this);
						}
					if (data.FidShape.ObjectType_Int == 610)
						if (_fieldFidShape != null && _fieldFidShape.OID_Long == data.FidShape.OID_Long)
						{
							((FidShapeCarrier)_fieldFidShape).LoadDataFromBase((Contracts.Data.Business.Objects.FidShapeCarrier)data.FidShape);
						}
						else
						{
							_fieldFidShape = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier, FidShapeCarrier>(SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier)(data.FidShape)), this);
						}
				}
				else
				{
					// Data with no shape clears the link, so FidShape returns null afterwards.
					_fieldFidShape = null;
				}
				// Resource objects are registered a second time, in the static cache, after the
				// newly-created entry made earlier.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// The hook runs after every field is set, and IsLoaded becomes true only after the
				// hook returns.
				UpdateObjectType(ObjectType.FiducialDIPF);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>Dispatches service call to retrieve object data from SIPLACE Pro server again and load it to the object instance.</summary>
		public override void Reload()
		{
			// Fetches this object's current state from the server and passes it through LoadData,
			// keyed by its own OID, its parent's OID and ServerObjectId.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF.Reload()");
			}
			var retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// The server returns the whole object, including its shape sub-object.
						// LoadData then refreshes or replaces _fieldFidShape to match.
						var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						// A resource object that is already loaded is skipped by the guard in
						// LoadData, so for such objects this fetch changes nothing locally.
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (Exception eException)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.Reload(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
						throw;
					}
				}
			}
		}

		#region Properties
		/// <inheritdoc cref="FiducialDIPF" />
		[Architecture.Attributes.RangeValue(0, 300)]
		[Documentation("Length")]
		[Model(true)]
		[DefaultValue(10)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double Length
		{
			// Returns the local copy; no server round trip is made.
			get { return _fieldLength; }
			set
			{
				// Double.Equals also treats NaN as equal to NaN, unlike ==. For example, setting
				// 10 when the value is already 10 returns here without a server call, a
				// transaction or a rollback entry.
				if(_fieldLength.Equals(value)) 
				{
					return;
				}
				// Each assignment is its own transaction, committed only after the server has
				// accepted the value.
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The RangeValue attribute is not checked here. The value goes to
								// the server as given, and the local field changes only if this
								// call returns without throwing.
								GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// The old value is recorded before the field is overwritten, which
								// is the only point where it is still available. Undo later swaps
								// it back. For example, changing 10 to 12 records 10.
								RollbackManager.Set(_fieldLength, PropertyId.FiducialDIPF_Length, this);
								// A failed call leaves both the field and the rollback record
								// untouched.
								_fieldLength = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double Length: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					// Commit runs after the lock is released, once the value is stored both on the
					// server and locally.
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Architecture.Attributes.RangeValue(0, 300)]
		[Documentation("Width")]
		[Model(true)]
		[DefaultValue(10)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double Width
		{
			// Returns the local copy, as the Length getter does.
			get { return _fieldWidth; }
			set
			{
				// An unchanged value returns early here, exactly as Length does.
				if(_fieldWidth.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// Width follows the same order as Length: the server write first,
								// then the rollback record, then the local field.
								GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// The rollback entry is tagged with FiducialDIPF_Width, which is
								// the case that IUndo.Undo uses to restore it.
								RollbackManager.Set(_fieldWidth, PropertyId.FiducialDIPF_Width, this);
								_fieldWidth = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double Width: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Architecture.Attributes.RangeValue(0, 100)]
		[Documentation("SizeTolX")]
		[Model(true)]
		[DefaultValue(0.2)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double SizeTolX
		{
			// Returns the local copy, with no server call.
			get { return _fieldSizeTolX; }
			set
			{
				if(_fieldSizeTolX.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The attribute range of 0 to 100 is not checked in this setter;
								// the server receives the value as given.
								GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Recorded under FiducialDIPF_SizeTolX for IUndo.Undo.
								RollbackManager.Set(_fieldSizeTolX, PropertyId.FiducialDIPF_SizeTolX, this);
								_fieldSizeTolX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double SizeTolX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Architecture.Attributes.RangeValue(0, 100)]
		[Documentation("SizeTolY")]
		[Model(true)]
		[DefaultValue(0.2)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Double SizeTolY
		{
			// Returns the local copy, with no server call.
			get { return _fieldSizeTolY; }
			set
			{
				if(_fieldSizeTolY.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// As with SizeTolX, the value is sent unchecked, and the local
								// field changes only after this call succeeds.
								GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Recorded under FiducialDIPF_SizeTolY for IUndo.Undo.
								RollbackManager.Set(_fieldSizeTolY, PropertyId.FiducialDIPF_SizeTolY, this);
								_fieldSizeTolY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:double SizeTolY: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Documentation("Links to object that defines the geometrical shape of a fiducial")]
		[UnionType(typeof(FidShapeEllipse), typeof(FidShapeRectangle), typeof(FidShapeDiamond), typeof(FidShapeCross), typeof(FidShapeBarcode), typeof(FidShapeEdge), typeof(FidShapeCarrier))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Union)]
		public ObjectBase FidShape
		{
			// Read-only. The shape is replaced through NewFiducialShapeType, through LoadData, or
			// through create and delete notifications; it is never assigned directly.
			get { return _fieldFidShape; }
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Documentation("Enumeration that defines the geometrical shape of a fiducial.")]
		[Model(true)]
		[DefaultValue(FidShapeType.Rectangle)]
		[PropertyStereoType(PropertyType.Primitive)]
		public FidShapeType FidShapeType
		{
			// Read-only. It changes only when LoadData or an update packet sets the field.
			// NewFiducialShapeType reaches it indirectly through its Reload.
			get { return _fieldFidShapeType; }
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Documentation("If the fiducial/ inkspot has never been taught at a SIPLACE Vision system, this flag is false. Triggers a teach process at the station. Needed since there is no geometrical editor in SIPLACE Pro for fiducials yet.")]
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean IsComplete
		{
			// Returns the local flag. Only a successful setter call, LoadData or an update packet
			// changes it.
			get { return _fieldIsComplete; }
			set
			{
				if(_fieldIsComplete.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The server receives the flag before the local copy changes, so a
								// failed call leaves the old flag in place.
								GetChannel().set_IsComplete_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Recorded under FiducialDIPF_IsComplete so that Undo can swap the
								// old flag back.
								RollbackManager.Set(_fieldIsComplete, PropertyId.FiducialDIPF_IsComplete, this);
								_fieldIsComplete = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:bool IsComplete: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Documentation("Place when present is used to describe an 'inverse' ink spot. It means in case the inkspot is detected a component/Panel will be placed. Supported only in conjuction with SIPLACE Vision 4.1")]
		[Model(true)]
		[DefaultValue(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean PlaceWhenPresent
		{
			// Returns the local flag; it starts as true before any data has loaded.
			get { return _fieldPlaceWhenPresent; }
			set
			{
				if(_fieldPlaceWhenPresent.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// Same order as the other setters: the server first, then the
								// rollback record, then the field.
								GetChannel().set_PlaceWhenPresent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Recorded under FiducialDIPF_PlaceWhenPresent so that Undo can
								// swap the old flag back.
								RollbackManager.Set(_fieldPlaceWhenPresent, PropertyId.FiducialDIPF_PlaceWhenPresent, this);
								_fieldPlaceWhenPresent = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:bool PlaceWhenPresent: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		/// <inheritdoc cref="FiducialDIPF" />
		[Documentation("Determines in which way a fiducial type is used for position evaluation.")]
		[Model(true)]
		[DefaultValue(FiducialEvaluationMode.Standard)]
		[PropertyStereoType(PropertyType.Primitive)]
		public FiducialEvaluationMode EvaluationMode
		{
			// Returns the local enum value.
			get { return _fieldEvaluationMode; }
			set
			{
				// The enum's Equals compares the underlying values, so setting the current mode is
				// a no-op.
				if(_fieldEvaluationMode.Equals(value)) 
				{
					return;
				}
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The server takes the enum as an Int32, matching the
								// EvaluationMode_Int field that LoadData reads back.
								GetChannel().set_EvaluationMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
								// Recorded with its enum type, which is how IUndo.Undo casts it
								// back.
								RollbackManager.Set(_fieldEvaluationMode, PropertyId.FiducialDIPF_EvaluationMode, this);
								_fieldEvaluationMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (Exception eException)
							{
								Common.Proxy.Logging.Logger.DoLog("FiducialDIPF:ProxyBizTypes.FiducialEvaluationMode EvaluationMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		
		#region Methods
		/// <inheritdoc cref="FiducialDIPF" />
		public ObjectBase NewFiducialShapeType(FidShapeType newVal)
		{
			// Any exception from the steps below, including one that is not a communication error,
			// is logged here and rethrown.
			try
			{
				// The server method takes the shape type as an integer.
				Int32 val = (Int32) newVal;
				ObjectBase returnValue = null;
				Contracts.Data.Architecture.BaseClasses.ObjectBase proxyReturn = null;
				using (var transaction = new TransactionScope(SessionInstance))
				{
					var retryCount = 0;
					lock (LockObject) 
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try 
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The server creates a shape of the requested type and returns its
								// data. Non-communication exceptions are not caught in this inner
								// loop, so they pass straight to the outer handler.
								proxyReturn = GetChannel().NewFiducialShapeType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, val);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
							}
						}
						// Runs after the loop even if no server call succeeded. It takes the same
						// LockObject, which Monitor lets this thread enter again, and refreshes
						// every field, including _fieldFidShape.
						Reload();
						// The returned data is turned into a proxy with this object as parent only
						// if the server answered.
						if (proxyReturn != null)
						{
							returnValue = ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, proxyReturn, this, true);
						}
					}
					// The transaction is committed before the business-rule step runs.
					transaction.Commit();
				}
				// The value from GetOrCreateUnionType is replaced by FidShape as it stands after
				// BusinessRuleReload, and that is what the caller receives.
				returnValue = OnNewFiducialShapeType_IntBusinessRuleCheck(returnValue, newVal);
				return returnValue;
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.NewFiducialShapeType_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, eException);
				throw;
			}
		}

		/// <summary>Sets association after object has been updated. This is makes sure that association is available to SIPLACE Pro after an object update has been performed.</summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's association has changed, so the server side
			// matches the association held locally.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF.OnUpdatedAssociation()");
			}
			var retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// Sends the stored association id as an Int32 together with the object and
						// parent ids; _aid is set by the constructors that take an AssociationId.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId,(Int32) _aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
					}
					catch (Exception eException)
					{
						Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.OnUpdatedAssociation(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
						throw;
					}
				}
			}
		}

		/// <summary>Returns service interface of this instance.</summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialDIPF GetChannel()
		{
			// A channel is looked up for every call, keyed by the interface name and this
			// instance's session. Every server call in this class goes through here.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialDIPF>("IFiducialDIPF", SessionInstance);
		}

		/// <summary>
		/// Lets IProxy callers reach the same session-bound channel that this class uses
		/// internally.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}
		#endregion

		#region Notifications
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only the shape association is handled here. Notifications for any other association
			// go to the custom hook.
			if (notificationCreate.AID_Int == (int) AssociationId.FiducialDIPF_m_spFidShape)
			{
				// A shape is created only when the slot is empty or holds an object with OID 0. An
				// existing shape with a real OID is kept, so a repeated notification does not
				// replace it.
				if (notificationCreate.ObjectType_Int == 255)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						// The helper builds or reuses the non-server object that the notification
						// describes, with this object as parent.
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeEllipse>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 253)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeRectangle>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 254)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeDiamond>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 256)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeCross>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 345)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeBarcode>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 609)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeEdge>(SessionInstance, notificationCreate, this);
					}
				}
				if (notificationCreate.ObjectType_Int == 610)
				{
					if (_fieldFidShape == null||_fieldFidShape.OID_Long == 0)
					{
						_fieldFidShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeCarrier>(SessionInstance, notificationCreate, this);
					}
					// Returning here has the same effect as the other branches falling through,
					// because nothing follows the if block.
					return;
				}
			}
			else
			{
				// Associations this class does not handle are passed to the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only a deletion that matches the current shape's OID is handled here. Any other OID
			// goes to the custom hook, which also supplies the return value.
			if (_fieldFidShape != null && _fieldFidShape.OID_Long == nDeleteSubObjectOid)
			{
				// The shape is first removed from the named server parent's sub-objects, when
				// there is one, and then the link is dropped.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldFidShape);
				}
				_fieldFidShape = (null);
				// Returning true tells the caller this object consumed the deletion.
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive. Each one carries its own version,
			// which SetVersionAndUpdate receives together with the field to update.
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				// The integer id is cast to PropertyId. Ids not covered by a case, including ones
				// from base classes, reach the default branch.
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.FiducialDIPF_Length:
						// NewValue is unboxed with a direct cast, so the boxed value must already
						// be a Double. A boxed integer here would raise InvalidCastException.
						SetVersionAndUpdate(PropertyId.FiducialDIPF_Length, version, ref _fieldLength, (Double) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_Width:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_Width, version, ref _fieldWidth, (Double) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_SizeTolX:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_SizeTolX, version, ref _fieldSizeTolX, (Double) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_SizeTolY:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_SizeTolY, version, ref _fieldSizeTolY, (Double) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_FidShapeType:
						// Apart from LoadData, this is the only place where FidShapeType changes,
						// because the property has no setter.
						SetVersionAndUpdate(PropertyId.FiducialDIPF_FidShapeType, version, ref _fieldFidShapeType, (FidShapeType) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_IsComplete:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_IsComplete, version, ref _fieldIsComplete, (Boolean) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_PlaceWhenPresent:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_PlaceWhenPresent, version, ref _fieldPlaceWhenPresent, (Boolean) packet.NewValue);
						break;
					case PropertyId.FiducialDIPF_EvaluationMode:
						SetVersionAndUpdate(PropertyId.FiducialDIPF_EvaluationMode, version, ref _fieldEvaluationMode, (FiducialEvaluationMode) packet.NewValue);
						break;
					default:
						// Unknown property ids are left to the custom hook, not dropped.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion
		
		#region Service Locator
		/// <summary>Method to find an object with match OID.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// The 32-bit id is widened to 64 bits, so both overloads search the same way.
			return FindObject((Int64)nOid);
		}

		/// <summary>Used to find objects within a container.</summary>
		public override IObject FindObject(Int64 nOid)
		{
			// Stays null if the search throws, so the finally block then logs "did not find".
			IObject retObj = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The search itself is in InternalFindObject; this wrapper only adds logging.
				retObj = InternalFindObject(nOid);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			finally
			{
				// Runs on success and on failure, so every call leaves exactly one result line in
				// the log.
				if (retObj != null)
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return retObj;
		}

		/// <summary>Method to find an object with match OID deep within the hierarchy.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			// Widens to the Int64 overload, as FindObject does.
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>Method to find an object with match OID deep within the hierarchy.</summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject retObj = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				// The search itself is in InternalFindObjectDeep; this wrapper only adds logging.
				retObj = InternalFindObjectDeep(nOid);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return retObj;
		}

		/// <summary>Method to get all children server objects.</summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) 
		{
			// The null check comes before the try because the finally block reads
			// dictServerObjects.Count.
			if(dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// Collects into the caller's dictionary, so results add to whatever the dictionary
				// already holds.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.GetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total after the call, not only the number
				// of entries added here.
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>Method to get all children objects, without the servers.</summary>
		public override void GetChildSubObjects(List<IObject> childObjects )
		{
			// Null is rejected up front, because the internal method adds to the list before doing
			// anything else.
			if(childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.GetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}
		
		/// <summary>Method to find an object within all currenty loaded server objects.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			// Widens to the Int64 overload.
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>Method to find an object within all currenty loaded server objects.</summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject retObj = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Only the shape subtree and the custom hook are searched; see
				// InternalFindServerObject.
				retObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.FindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			finally
			{
				if (retObj != null)
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return retObj;
		}
		
		/// <summary>Method to check whether the instance has a references to the object defined by the OID</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>Method to check whether the instance has a references to the object defined by the OID</summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			// Stays false if the check throws, so the finally block logs false in that case.
			var retVal = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FiducialDIPF[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// The walk itself is in InternalIsReferencedInHierarchy.
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.IsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			finally 
			{
				// The result is logged on every call, not just when debug logging is on.
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
			return retVal;
		}
		#endregion

		#region Undo

		/// <summary>
		/// Reverts a property locally by swapping the field with the value that RollbackManager
		/// recorded before the change. No server call is made. For example, after Length was
		/// changed from 10 to 12, Undo sets the field back to 10.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is read; any further entries are ignored
			// here.
			var property = operation[0];

			var id = property.Id;
			var value = property.Value;

			switch (id)
			{
				case PropertyId.FiducialDIPF_Length:
				{
					// The log shows the current value first and the value being restored second.
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldLength;
					// The direct cast requires the recorded value to be boxed as Double, which is
					// what the Length setter records.
					_fieldLength = (Double)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_Width:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldWidth;
					_fieldWidth = (Double)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_SizeTolX:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldSizeTolX;
					_fieldSizeTolX = (Double)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_SizeTolY:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldSizeTolY;
					_fieldSizeTolY = (Double)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_IsComplete:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldIsComplete + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldIsComplete;
					// The recorded value is boxed as Boolean by the IsComplete setter, so this
					// cast matches it.
					_fieldIsComplete = (Boolean)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_PlaceWhenPresent:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPlaceWhenPresent + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldPlaceWhenPresent;
					_fieldPlaceWhenPresent = (Boolean)value;
					value = tmp;
				}
					break;
				case PropertyId.FiducialDIPF_EvaluationMode:
				{
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldEvaluationMode + "] Orig Value = [" + value + "].", "Undo");
					var tmp = _fieldEvaluationMode;
					// The value was recorded as a FiducialEvaluationMode, so it unboxes back into
					// the enum directly.
					_fieldEvaluationMode = (FiducialEvaluationMode)value;
					value = tmp;
				}
					break;
				// Ids with no case here, including FidShapeType, which has no setter and so no
				// rollback entry from this class, go to the custom hook.
				default:
					OnCustomUndo(id, value);
					break;
			}
		}

		#endregion

		#region InternalMethods
		///<summary>Finds an object within hierarchy.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			// Widens to the Int64 overload.
			return InternalFindObject((Int64)nOid);
		}

		///<summary>Finds an object within hierarchy.</summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			// Search order: this object, then the shape itself, then the shape's own subtree, then
			// the custom hook. The first match wins.
			IObject retObj;
			try
			{
				if (OID_Long == nOid)
				{
					retObj = this;
				}
				else
				{
					IObject subObj = null;
					if (_fieldFidShape != null)
					{
						if (_fieldFidShape.OID_Long == nOid)
						{
							// A direct shape match returns at once, so the shape's own search is
							// not entered.
							return (IObject) _fieldFidShape;
						}

						// The shape is cast to InternalIObject to reach its internal search, so
						// every type it can hold has to implement that interface.
						subObj = ((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalFindObject(nOid);
						if (subObj != null)
						{
							return subObj;
						}
					}
					// Reached when the shape is null or its subtree has no match.
					subObj = OnInternalFindObject(nOid);
					retObj = subObj;	
				}
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
			return retObj;
		}

		///<summary>Finds an object within hierarchy deep.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		///<summary>Finds an object within hierarchy deep.</summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			// Same order as InternalFindObject: this object, then the shape, then its deep search,
			// then the hook.
			try
			{
				IObject subObj = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldFidShape != null)
				{
					if (_fieldFidShape.OID_Long == nOid)
					{
						return (IObject) _fieldFidShape;
					}

					// The deep variant is called on the shape, so the search goes on below it.
					subObj = ((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalFindObjectDeep(nOid);
					if (subObj != null)
					{
						return subObj;
					}
				}
				subObj = OnInternalFindObjectDeep(nOid);
				return subObj;
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}
		
		///<summary>Find a particular server object with in hierarchy.</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			// Widens to the Int64 overload.
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		///<summary>Find a particular server object with in hierarchy.</summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			// Unlike the other finders, this one never compares this object's own id. Only the
			// shape subtree and the custom hook are searched.
			try
			{
				IObject subObj = null;
				if (_fieldFidShape != null)
				{
					subObj = ((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalFindServerObject(nServerObjectId);
					if (subObj != null)
					{
						return subObj;
					}
				}
				subObj = OnInternalFindServerObject(nServerObjectId);
				return subObj;
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalFindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}

		///<summary>Get all Child Server Objects.</summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) 
		{
			try
			{
				// The level is raised once before descending. For example, a call with level 2
				// passes 3 to both the shape and the hook.
				nHierarchyLevel++;
				// Resource shapes are not walked, so their server objects are left out of the
				// dictionary.
				if (_fieldFidShape != null && !_fieldFidShape.IsResourceObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the same raised level as the shape.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalGetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}

		///<summary>Get all Child Sub Objects.</summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects )
		{
			try
			{
				// This object is added before its children. For example, a non-resource, non-named
				// shape yields the list [this, shape, ...] followed by whatever the hook adds.
				childObjects.Add(this);
				// Resource shapes and named shapes are not descended into, so neither they nor
				// their children are listed through this object.
				if (_fieldFidShape != null && !_fieldFidShape.IsResourceObject && !_fieldFidShape.IsNamedObject)
				{
					((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalGetChildSubObjects(childObjects);
				}
				// The hook runs even when the shape was skipped or is null.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalGetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}
		
		///<summary>Method to check whether the current instance has a references to the object defined by the OID</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		///<summary>Method to check whether the current instance has a references to the object defined by the OID</summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// A match on this object's own OID ends the check before the shape is looked at.
				var retVal = OID_Long == nOid;
				if (retVal)
				{
					return retVal;
				}
				if (_fieldFidShape != null)
				{
					// A direct match on the shape's OID is enough, so its subtree is not walked.
					if (_fieldFidShape.OID_Long == nOid)
					{
						return true;
					}
					// Otherwise the shape's own hierarchy is checked, through the same
					// InternalIObject cast that the finders use.
					retVal = ((Architecture.Interfaces.InternalIObject)_fieldFidShape).InternalIsReferencedInHierarchy(nOid);
					if (retVal)
					{
						return retVal;
					}
				}
				// Reached only when neither this object nor the shape subtree matched. The hook's
				// answer becomes the result.
				retVal = OnInternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception eException)
			{
				Common.Proxy.Logging.Logger.DoLog("FiducialDIPF.InternalIsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,eException);
				throw;
			}
		}
		#endregion
	}
}
