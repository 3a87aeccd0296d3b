/*
 * Client-side proxy for a head option held by a remote service. It keeps a local copy of an
 * operation mode, a star-axis angle, a reference to an attachable head type and a list of nozzle
 * types, and sends changes to the server through the channel from GetChannel. Setters and the data
 * constructors share one pattern: open a TransactionScope, retry the server call up to the
 * session's MaxNumberOfRetryAttempts, record the old value with RollbackManager and then update
 * the field, so IUndo.Undo can restore it later. Server data arrives through LoadData, and later
 * pushes arrive through the Process*Notification methods. The Find and GetChild methods walk this
 * object, its head type and its nozzle list, then fall back to the On* hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]	
	public sealed class ValidHeadOption : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		#region Private fields	
		/// <summary>
		/// Holds only the OID of the referenced head type; the proxy object itself is resolved from
		/// it on demand and cached in _fieldAttachableHeadType.
		/// </summary>
		private readonly Coupler _fieldAttachableHeadTypeId = new Coupler();
		/// <summary>
		/// Cache for the resolved head type proxy. It stays null until the getter, a deep find or a
		/// server-object lookup resolves it from the coupler, and LoadData resets it to null
		/// whenever new data is loaded.
		/// </summary>
		private AttachableHeadType _fieldAttachableHeadType;
		/// <summary>
		/// Created by LoadData or by the notification constructors. For non-resource objects it
		/// carries change handlers that send list edits to the server.
		/// </summary>
		private ListProxy<ValidNozzleType> _fieldValidNozzleTypes;
		private HeadOperationMode _fieldHeadOperationMode = HeadOperationMode.Undefined;
		private double _fieldAngleConsumptionOnStarAxis = 0;
		#endregion
		#region Public properties
		#region Primitives
		[DefaultValue(HeadOperationMode.Undefined)]
		[Documentation("Operation mode the head has to be operated in when the proposed nozzles are used.")]
		[Model(true)]
		public HeadOperationMode HeadOperationMode
		{
			get{return _fieldHeadOperationMode;}
			set
			{
				// An unchanged value returns here, so no server round-trip is made and no rollback
				// entry is recorded.
				if (_fieldHeadOperationMode.Equals(value))
				{
					return;
				}
				using (var objTransactionScope = new TransactionScope(SessionInstance))
				{
					// Each pass is one attempt. Communication and socket errors go to
					// HandleCommunicationError, and the loop tries again while attempts remain;
					// any other exception is logged and rethrown.
					for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, no call is sent. A liveness check is forced and the
							// loop moves to the next pass; i is passed by reference, so the helper
							// can change how many attempts remain.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The server is updated first. If this call throws, neither the
							// rollback record nor the local field is touched, so local state still
							// matches the last value the server accepted.
							GetChannel().set_HeadOperationMode_Int(OID, ParentId, ServerObjectId, (int)value);
							// Records the old value before it is overwritten; IUndo.Undo swaps it
							// back under the same PropertyId.
							RollbackManager.Set(_fieldHeadOperationMode, PropertyId.ValidHeadOption_HeadOperationMode, this);
							_fieldHeadOperationMode = value;
							// A successful call marks the service alive again, so later calls skip
							// the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("ValidHeadOption:ProxyBizTypes.HeadOperationMode HeadOperationMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					objTransactionScope.Commit();
				}
			}
		}

		[DefaultValue(0)]
		[Documentation("Describes how the angle, the component shape is consuming on the star axis. Used to transport the knowledge which neighbore segments have to be kept empty.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double AngleConsumptionOnStarAxis
		{
			get{return _fieldAngleConsumptionOnStarAxis;}
			set
			{
				// The comparison uses double.Equals, so the server is only called when the value
				// actually differs; for example, 15.0 replaced by 15.0 makes no call.
				if (_fieldAngleConsumptionOnStarAxis.Equals(value))
				{
					return;
				}
				using (var objTransactionScope = new TransactionScope(SessionInstance))
				{
					for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The order matches HeadOperationMode: server call, then rollback
							// record, then the local field.
							GetChannel().set_AngleConsumptionOnStarAxis(OID, ParentId, ServerObjectId, (double)value);
							RollbackManager.Set(_fieldAngleConsumptionOnStarAxis, PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis, this);
							_fieldAngleConsumptionOnStarAxis = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("ValidHeadOption:double AngleConsumptionOnStarAxis: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					objTransactionScope.Commit();
				}
			}
		}
		#endregion
		#region Primitives Nullable

		#endregion
		#region Enumerations

		#endregion
		#region Couplers
		[Documentation("Specifies the placement head for which the additional placement options are defined.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Model(true)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
		public AttachableHeadType AttachableHeadType
		{
			// Resolves the head type lazily. A coupler that is not loaded yields null; a loaded
			// one is turned into a proxy once and kept in the cache until LoadData clears it.
			get
			{
				try
				{
					if (_fieldAttachableHeadType == null && _fieldAttachableHeadTypeId.IsLoaded)
					{
						_fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
					}
					return _fieldAttachableHeadType;
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

			set
			{
				// Two cases need no server call: the cached object already equals the new value,
				// or the reference is already empty and null is being assigned.
				if ((_fieldAttachableHeadType != null && _fieldAttachableHeadType.Equals(value)) ||
					(!_fieldAttachableHeadTypeId.IsLoaded && value == null))
				{
					return;
				}
				// Checked before the transaction opens, so an object from another session is
				// rejected before anything is sent.
				ValidateObjectSessionInstances(value);
				using (var objTransactionScope = new TransactionScope(SessionInstance))
				{
					for (int i=0; i<SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// A non-null value is sent by OID through set_AttachableHeadTypeRef.
							// Null goes through set_AttachableHeadType instead, and the coupler is
							// reset to OID 0.
							if (value != null)
							{
								GetChannel().set_AttachableHeadTypeRef(OID, ParentId, ServerObjectId, value.OID);
								// The coupler and the cache are updated together, so the getter
								// and the find methods agree on which head type is referenced.
								_fieldAttachableHeadTypeId.SetOID(value.OID, SessionInstance);
								// The rollback entry stores the previously cached proxy object,
								// not its OID; Undo derives the coupler OID from that object
								// again.
								RollbackManager.Set(_fieldAttachableHeadType, PropertyId.ValidHeadOption_AttachableHeadTypeRef, this);
								_fieldAttachableHeadType = value;
							}
							else
							{
								GetChannel().set_AttachableHeadType(OID, ParentId, ServerObjectId, null);
								_fieldAttachableHeadTypeId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldAttachableHeadType, PropertyId.ValidHeadOption_AttachableHeadTypeRef, this);
								_fieldAttachableHeadType = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					objTransactionScope.Commit();
				}
			}
		}
		#endregion
		#region Collections
		[Documentation("Specifies all nozzle types which can be used for this head in the specified operation mode.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ValidNozzleType", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public ListProxy<ValidNozzleType> ValidNozzleTypes { get { return _fieldValidNozzleTypes; } }
		#endregion
		#region Associations
		
		/// <summary>
		/// Tells the server that this object's association has changed, passing the stored
		/// association id _aid. It retries like the setters but opens no transaction of its own.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption.OnUpdatedAssociation()");
			}
			for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ValidHeadOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion
		#endregion
		#region Constructors

		/// <summary>
		/// Uses the base constructor's default session. The result is the same as the
		/// session-taking overload below.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
			"ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ValidHeadOption(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHeadType objAttachableHeadType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.HeadOperationMode? objHeadOperationMode, System.Nullable<double> dAngleConsumptionOnStarAxis)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");
			}
			
			using (var objTransactionScope = new TransactionScope(SessionInstance))
			{
				for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// Only the arguments that are supplied are copied into the contract
						// object; a null head type, mode or angle leaves that contract field at
						// its default.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption();
						if (objAttachableHeadType != null)
						{
							objData.AttachableHeadType = objAttachableHeadType.OID;
						}
						if (objHeadOperationMode.HasValue)
						{
							objData.HeadOperationMode_Int = (int)(objHeadOperationMode.Value);
						}
						if (dAngleConsumptionOnStarAxis.HasValue)
						{
							objData.AngleConsumptionOnStarAxis = dAngleConsumptionOnStarAxis.Value;
						}
		
						// The server creates the object from the initial data and returns its full
						// state. LoadData then gives this proxy its OID and fills every field and
						// the nozzle list.
						LoadData(GetChannel().CreateWithInitialData(objData));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				objTransactionScope.Commit();
			}
		}
		/// <summary>
		/// Creates the object on the server with optional initial values, inside a transaction
		/// scope. The retry handling matches the property setters.
		/// </summary>
		public ValidHeadOption(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHeadType objAttachableHeadType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.HeadOperationMode? objHeadOperationMode, System.Nullable<double> dAngleConsumptionOnStarAxis, ProxyArch.Session session):base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");
			}
			
			using (var objTransactionScope = new TransactionScope(SessionInstance))
			{
				for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption();
						if (objAttachableHeadType != null)
						{
							objData.AttachableHeadType = objAttachableHeadType.OID;
						}
						if (objHeadOperationMode.HasValue)
						{
							objData.HeadOperationMode_Int = (int)(objHeadOperationMode.Value);
						}
						if (dAngleConsumptionOnStarAxis.HasValue)
						{
							objData.AngleConsumptionOnStarAxis = dAngleConsumptionOnStarAxis.Value;
						}
		
						LoadData(GetChannel().CreateWithInitialData(objData));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				objTransactionScope.Commit();
			}
		}

		// remoting
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
		{
			// A deserialized object is attached to the session used for deserialization. A
			// resource object is also registered in that session's static cache so it can be found
			// by OID, and then the parent links are restored.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}
			}
			SetParentsAfterDeserialization();
		}

		// client side call
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
			"ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ValidHeadOption()
		{ 
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption()");
			}
			for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ValidHeadOption(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		// client side call
		public ValidHeadOption(ProxyArch.Session session) : base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption()");
			}
			for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ValidHeadOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		// server side call
		internal ValidHeadOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption objData, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objParent, ProxyArch.Session session):base(session)
		{
			SetParent(objParent,true,true);
			LoadData(objData);
			AddToServerObjectSubObjectCache(objParent);
		}
		/// <summary>
		/// Same as the constructor above, but it also keeps the association id, which
		/// OnUpdatedAssociation later sends to the server. SetParent gets false as its second flag
		/// here.
		/// </summary>
		internal ValidHeadOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption objData, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objParent, AssociationId aid, ProxyArch.Session session):base(session)
		{
			SetParent(objParent,false,true);
			LoadData(objData);
			_aid = aid;
			AddToServerObjectSubObjectCache(objParent);
		}
		/// <summary>
		/// Builds the object from a create notification. An embedded update, if present, is applied
		/// first. The nozzle list then starts empty with its server-forwarding handlers attached,
		/// and the object is marked loaded without a LoadData call.
		/// </summary>
		internal ValidHeadOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objParent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session):base(session, notificationCreate)
		{
			SetParent(objParent,false,true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ValidHeadOption);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this._fieldValidNozzleTypes = new ListProxy<ValidNozzleType>(SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
			this._fieldValidNozzleTypes.ListAdding += OnValidNozzleTypesAdding;
			this._fieldValidNozzleTypes.ListRemoving += OnValidNozzleTypesRemoving;
			this._fieldValidNozzleTypes.ListClearing += OnValidNozzleTypesClearing;
			this._fieldValidNozzleTypes.ListSwapping += OnValidNozzleTypesSwapping;
			this._fieldValidNozzleTypes.ListMoving += OnValidNozzleTypesMoving;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(objParent);
		}
		/// <summary>
		/// Builds an empty, loaded sub-object under the given association, with a nozzle list that
		/// forwards edits to the server. No server call is made.
		/// </summary>
		internal ValidHeadOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objParent, AssociationId aid, ProxyArch.Session session):base(session)
		{
			SetParent(objParent,false,true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ValidHeadOption);
			this._fieldValidNozzleTypes = new ListProxy<ValidNozzleType>(SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
			this._fieldValidNozzleTypes.ListAdding += OnValidNozzleTypesAdding;
			this._fieldValidNozzleTypes.ListRemoving += OnValidNozzleTypesRemoving;
			this._fieldValidNozzleTypes.ListClearing += OnValidNozzleTypesClearing;
			this._fieldValidNozzleTypes.ListSwapping += OnValidNozzleTypesSwapping;
			this._fieldValidNozzleTypes.ListMoving += OnValidNozzleTypesMoving;
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(objParent);
		}

		#endregion
		#region Internal methods
		/// <summary>
		/// Accepts any contract object and ignores anything that is not a ValidHeadOption contract,
		/// so a wrong type is a silent no-op.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase objData)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption data = objData as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption;
			if (data != null)
			{
				LoadData(data);
			}
		}
		
		/// <summary>
		/// Copies a server snapshot into this proxy under LockObject. A resource object that is
		/// already loaded is never reloaded. IsLoaded stays false until the copy is finished.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption data)
		{
			lock (LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading ValidHeadOption with OID: {0}", data.OID);
				IsLoaded = false;
				// A negative OID that appears in the session's MapOids is replaced by the mapped
				// id. For example, data.OID -5 mapped to 1200 is loaded as 1200, while a negative
				// OID missing from the map is kept as it is.
				if (data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);
				// The object is registered in the session's cache under its final OID before the
				// nozzle types are built, so they can find this object by OID during their own
				// load.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				this._fieldHeadOperationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.HeadOperationMode)data.HeadOperationMode_Int;
				this._fieldAngleConsumptionOnStarAxis = data.AngleConsumptionOnStarAxis;
				_fieldAttachableHeadTypeId.SetOID(data.AttachableHeadType, SessionInstance);
				// The cached head type proxy is dropped, so the next access resolves it again from
				// the freshly set coupler OID.
				_fieldAttachableHeadType = null;
				// The first load builds the nozzle list. Later loads sync the existing list in
				// place instead.
				if (_fieldValidNozzleTypes == null)
				{
					// A resource object gets a list without an association id and without
					// handlers, so edits to it are not sent through this object's handlers.
					if (IsResourceObject)
					{
						this._fieldValidNozzleTypes = new ListProxy<ValidNozzleType>(SessionInstance, this, false, false);	
					}
					else
					{
						this._fieldValidNozzleTypes = new ListProxy<ValidNozzleType>(SessionInstance, this, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
						this._fieldValidNozzleTypes.ListAdding += OnValidNozzleTypesAdding;
						this._fieldValidNozzleTypes.ListRemoving += OnValidNozzleTypesRemoving;
						this._fieldValidNozzleTypes.ListClearing += OnValidNozzleTypesClearing;
						this._fieldValidNozzleTypes.ListSwapping += OnValidNozzleTypesSwapping;
						this._fieldValidNozzleTypes.ListMoving += OnValidNozzleTypesMoving;
					}
					
					if (data.ValidNozzleTypes != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType objData in data.ValidNozzleTypes)
						{
							// Each contract entry is mapped to an existing or new proxy under the
							// nozzle-type association and added without triggering ListAdding,
							// since the server already holds it.
							ValidNozzleType newObj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType, ValidNozzleType>
								(SessionInstance, objData, this._fieldValidNozzleTypes, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false);
							_fieldValidNozzleTypes.AddInternal(newObj);
						}
					}
				}
				else
				{
					if (data.ValidNozzleTypes != null)
					{
						// The returned dictionary maps positions in the incoming data to proxies
						// already held in the list. For example, with three incoming entries and
						// keys 0 and 2, positions 0 and 2 reuse and reload their proxies, position
						// 1 gets one from GetOrCreateNonserver, and SyncInternal receives all
						// three in server order.
						Dictionary<int, ValidNozzleType> dictNewObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType , ValidNozzleType>(_fieldValidNozzleTypes, data.ValidNozzleTypes);
						List<ValidNozzleType> list = new List<ValidNozzleType> (data.ValidNozzleTypes.Count);
						
						int i = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType objData in data.ValidNozzleTypes)
						{
							ValidNozzleType obj = null;
							if (dictNewObjects.ContainsKey(i))
							{
								obj = dictNewObjects[i];
								obj.LoadData(objData);
							}
							else
							{
								obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType , ValidNozzleType>
									(SessionInstance, objData, _fieldValidNozzleTypes, AssociationId.ValidHeadOption_m_spValidNozzleTypes, false); 
							}
							list.Add(obj);
							++i;
						}
						_fieldValidNozzleTypes.SyncInternal(list);
					}
					else
					{
						// A null collection in the snapshot empties the local list without
						// notifying the server.
						_fieldValidNozzleTypes.ClearInternal();
					}
					
				}
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ValidHeadOption);
				// Called after all fields and the list are filled, so the hook sees the completed
				// state. IsLoaded is set only after it returns.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		#endregion
		#region Public methods

		/// <summary>
		/// Fetches the current server state and loads it. For a resource object that is already
		/// loaded, LoadData returns early, so local values stay as they are.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption.Reload()");
			}
			for (int i =0 ; i < SessionInstance.MaxNumberOfRetryAttempts ; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption objData = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData (objData);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Logger.DoLog("ValidHeadOption.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#region List handlers

		/// <summary>
		/// Runs when an item is added to the nozzle list. It sends the item's OID to the server
		/// inside a transaction and always returns -1.
		/// </summary>
		private int OnValidNozzleTypesAdding(object sender, ListChangeArgs args)
		{
			int rc = -1;
			using(TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				// Checked before the server call, so an item from another session is rejected
				// before anything is sent.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ValidNozzleTypesAdd(OID, ParentId, ServerObjectId, ((ValidNozzleType)args.Item).OID);
				tscope.Commit();
			}
			return rc;
		}
		
		private int OnValidNozzleTypesRemoving(object sender, ListChangeArgs args)
		{
			int rc = -1;
			using(TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				// The index is looked up in the current list, so this has to run while the item is
				// still present. The server removes by position, not by OID.
				GetChannel().ValidNozzleTypesRemove(OID, ParentId, ServerObjectId, this.ValidNozzleTypes.IndexOf((ValidNozzleType)args.Item));
				tscope.Commit();
			}
			return rc;
		}
		
		/// <summary>
		/// Asks the server to clear its copy of the list inside a transaction, and returns -1.
		/// </summary>
		private int OnValidNozzleTypesClearing(object sender, ListChangeArgs args)
		{
			int rc = -1;
			using(TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				GetChannel().ValidNozzleTypesClear(OID, ParentId, ServerObjectId);
				tscope.Commit();
			}
			return rc;
		}
		
		private int OnValidNozzleTypesSwapping(object sender, ListChangeArgs args)
		{
			int rc = -1;
			using(TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed to the server unchanged as the two positions to
				// swap.
				GetChannel().ValidNozzleTypesSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				tscope.Commit();
			}
			return rc;
		}
		
		private int OnValidNozzleTypesMoving(object sender, ListChangeArgs args)
		{
			int rc = -1;
			using(TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are passed unchanged as the move's source and target
				// positions.
				GetChannel().ValidNozzleTypesMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				tscope.Commit();
			}
			return rc;
		}
		#endregion

		/// <summary>
		/// All server calls in this class go through this channel, which is looked up by contract
		/// name for this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidHeadOption GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidHeadOption>("IValidHeadOption", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();	
		}

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications for the nozzle-type association go to the list proxy; any other
			// association goes to the custom hook.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid)
			{
				case AssociationId.ValidHeadOption_m_spValidNozzleTypes:
					_fieldValidNozzleTypes.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The list gets the first chance to handle the deletion. If it reports true, the
			// custom hook is skipped.
			if (_fieldValidNozzleTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			else
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, each with its own version, and routed by property id.
			// The head type packet updates both the coupler OID and the cached reference, while
			// the two scalar packets replace their fields.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ValidHeadOption_AttachableHeadTypeRef:
						this.SetVersionAndUpdateReference(PropertyId.ValidHeadOption_AttachableHeadTypeRef, version, ref _fieldAttachableHeadType, _fieldAttachableHeadTypeId, (int)packet.NewValue);
						break;
		
					case PropertyId.ValidHeadOption_HeadOperationMode:
						this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.HeadOperationMode>(PropertyId.ValidHeadOption_HeadOperationMode, version, ref _fieldHeadOperationMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.HeadOperationMode)packet.NewValue);
						break;
		
					case PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
						this.SetVersionAndUpdate<double>(PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis, version, ref _fieldAngleConsumptionOnStarAxis,(double)packet.NewValue);
						break;
		
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		#region Find methods
		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the result even when an
		/// exception is rethrown, in which case it reports that nothing was found.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject objRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				objRet = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objRet != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return objRet;
		}

		/// <summary>
		/// Logs around InternalFindObjectDeep, which also searches the referenced head type and may
		/// resolve it from the coupler as a side effect.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject objRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				objRet = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objRet != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return objRet;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is required because the finally block logs its Count; null is
			// rejected before any work is done.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ValidHeadOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Collects this object and its sub-objects into the caller's list; a null list is rejected
		/// up front.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects) 
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Logs around InternalFindServerObject and returns its result, or null.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				objRet = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objRet != null)
				{
					Logger.DoLog("ValidHeadOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ValidHeadOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return objRet;
		}
		/// <summary>
		/// Logs around InternalIsReferencedInHierarchy. The result is logged in finally, so it
		/// reads false if the inner call throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bRet = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ValidHeadOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				bRet = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ValidHeadOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID);
			}
			return bRet;
		}		
		#endregion
		
		#endregion
		#region Rollback methods

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is handled. Its stored value is written
			// back into the matching field.
			UndoProperty objProperty = operation[0];
			PropertyId objPropertyId = objProperty.Id;
			object objValueToRestore = objProperty.Value;
			switch (objPropertyId)
			{
				case PropertyId.ValidHeadOption_AttachableHeadTypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + objPropertyId + "] Value ] [" + this._fieldAttachableHeadType + "] Orig Value = [" + objValueToRestore + "].", "Undo");
					object objValueTmp = this._fieldAttachableHeadType;
					// Restoring the head type also rewrites the coupler, using the restored
					// object's OID or 0 for null, so the coupler and the cache stay in step.
					this._fieldAttachableHeadType = (AttachableHeadType)objValueToRestore;
					if (this._fieldAttachableHeadType != null)
					{
						_fieldAttachableHeadTypeId.SetOID(_fieldAttachableHeadType.OID, SessionInstance);
					}
					else
					{
						_fieldAttachableHeadTypeId.SetOID(0, SessionInstance);
					}
					objValueToRestore = objValueTmp;
					break;
				case PropertyId.ValidHeadOption_HeadOperationMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + objPropertyId + "] Value ] [" + this._fieldHeadOperationMode + "] Orig Value = [" + objValueToRestore + "].", "Undo");
					object objValueTmp1 = this._fieldHeadOperationMode;
					this._fieldHeadOperationMode = (HeadOperationMode)objValueToRestore;
					objValueToRestore = objValueTmp1;
					break;
				case PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + objPropertyId + "] Value ] [" + this._fieldAngleConsumptionOnStarAxis + "] Orig Value = [" + objValueToRestore + "].", "Undo");
					object objValueTmp2 = this._fieldAngleConsumptionOnStarAxis;
					// The stored value is unboxed as a double, which matches the field type used
					// by RollbackManager.Set in the setter.
					this._fieldAngleConsumptionOnStarAxis = (double)objValueToRestore;
					objValueToRestore = objValueTmp2;
					break;
				default:
					// Property ids not listed here are handed to the custom undo hook.
					objValueToRestore = OnCustomUndo(objPropertyId, objValueToRestore);
					break;
			}
		}
		#endregion

		
		#region InternalFindObject

		/// <summary>
		/// The search order is this object, then items inside the nozzle list, then the list
		/// itself, then the custom hook. The referenced head type is not searched here, unlike the
		/// deep variant.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				IObject objRet = null;
				if (_fieldValidNozzleTypes != null)
				{
					objRet = ((InternalIObject)_fieldValidNozzleTypes).InternalFindObject(nOid);
					if (objRet != null)
					{
						return objRet;
					}
					if (((IObject)_fieldValidNozzleTypes).OID == nOid)
					{
						return _fieldValidNozzleTypes;
					}
				}
				objRet = OnInternalFindObject(nOid);
				return objRet;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{				
				IObject objRet = null;
				if (OID == nOid)
				{
					return this;
				}
				// The head type is resolved from the coupler when needed, so a deep search can
				// create its proxy even if the getter was never used.
				if (_fieldAttachableHeadType == null && _fieldAttachableHeadTypeId.IsLoaded)
				{
					_fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
				}
				if (_fieldAttachableHeadType != null)
				{
					// The head type is asked to search itself first, then its own OID is compared,
					// and the nozzle list is searched after that.
					objRet = ((InternalIObject)_fieldAttachableHeadType).InternalFindObjectDeep(nOid);
					if (objRet != null)
					{
						return objRet;
					}
					if (((IObject)_fieldAttachableHeadType).OID == nOid)
					{
						return _fieldAttachableHeadType;
					}
				}
				if (_fieldValidNozzleTypes != null)
				{
					objRet = ((InternalIObject)_fieldValidNozzleTypes).InternalFindObjectDeep(nOid);
					if (objRet != null)
					{
						return objRet;
					}
					if (((IObject)_fieldValidNozzleTypes).OID == nOid)
					{
						return _fieldValidNozzleTypes;
					}
				}
				objRet = OnInternalFindObjectDeep(nOid);
				return objRet;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objRet = null;
				// A server id that equals the coupler's OID returns the head type right away,
				// resolving the proxy if it is not cached yet.
				if (_fieldAttachableHeadTypeId.IsLoaded && _fieldAttachableHeadTypeId.OID == nServerObjectId)
				{
					if (_fieldAttachableHeadType == null)
					{
						_fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldAttachableHeadType.ObjectType);
					return _fieldAttachableHeadType;
				}
				// Otherwise the nozzle list is searched, and the custom hook is the last resort.
				if (_fieldValidNozzleTypes != null)
				{
					objRet = ((InternalIObject)_fieldValidNozzleTypes).InternalFindServerObject(nServerObjectId);
					if (objRet != null)
					{
						return objRet;
					}
				}
				objRet = OnInternalFindServerObject(nServerObjectId);
				return objRet;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before it is passed down. For example, a call with level 2
				// hands level 3 to the nozzle list and the hook.
				nHierarchyLevel++;
				// A resource list is skipped, so its contents are not reported as child server
				// objects.
				if (_fieldValidNozzleTypes != null && !((IObject)_fieldValidNozzleTypes).IsResourceObject)
				{
					((InternalIObject)_fieldValidNozzleTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects) 
		{
			try
			{
				// This object comes first in the list, followed by list items that are neither
				// resource nor named objects, then anything the hook adds.
				childObjects.Add(this);
				if (_fieldValidNozzleTypes != null && !((IObject)_fieldValidNozzleTypes).IsResourceObject && !((IObject)_fieldValidNozzleTypes).IsNamedObject)
				{
					((InternalIObject)_fieldValidNozzleTypes).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				// Only a head type that is already cached is checked. Unlike the deep find, this
				// never resolves the coupler, so an unresolved reference is not searched.
				if (_fieldAttachableHeadType != null)
				{
					if (((InternalIObject)_fieldAttachableHeadType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldAttachableHeadType).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldValidNozzleTypes != null)
				{
					if (((InternalIObject)_fieldValidNozzleTypes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldValidNozzleTypes).OID == nOid)
					{
						return true;
					}
				}
				// Returns false unless the custom hook finds the OID.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("ValidHeadOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
