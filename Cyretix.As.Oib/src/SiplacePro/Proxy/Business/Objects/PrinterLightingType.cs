/*
 * Client-side proxy for a printer lighting sub-object with two integer settings, Vertical and
 * Oblique, whose values are held by a remote service and cached here. Construction, Reload, both
 * property setters and OnUpdatedAssociation share one retry loop under the object lock. While the
 * session's retry budget lasts, a service that is marked down is probed first; otherwise the
 * request goes over the channel from GetChannel and the service is marked alive. Data from the
 * service or from notifications reaches the two fields through LoadData, ProcessUpdateNotification
 * or Undo, and LoadData registers the object in the session's object cache. Setters record the old
 * value with the rollback manager inside a transaction scope, and the find and child methods wrap
 * Internal variants that check this object's own OID before deferring to hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using ProxyArch          = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchBaseClass = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchRollback  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes         = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using DataType           = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using DataBusiness       = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using DataArch           = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
#region Type defintion

	[Serializable()]
	public sealed partial class PrinterLightingType : ProxyArchBaseClass.NonServerObjectBase, IDeserializationCallback, ProxyArchInterface.IProxy, ProxyArchInterface.IUndo
	{
        #region Serialization related code
        /// <summary>
        /// Runs once the runtime has finished deserializing the object graph. It binds the object
        /// to the session reserved for deserialization, adds resource objects to the static cache
        /// under their OID, and then calls SetParentsAfterDeserialization. The session has to be
        /// set first because both the cache check and the parent setup read it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
        }
        #endregion

		#region Properties

		/// <summary>
		/// Backing field for Vertical. It starts at 8, matching the DefaultValue attribute, and
		/// keeps that value until LoadData, an update notification, the setter or Undo writes it.
		/// </summary>
		int _fieldVertical = 8;
		/// <summary>
		/// Backing field for Oblique, with the same default of 8 and the same writers as Vertical.
		/// </summary>
		int _fieldOblique = 8;

		#endregion

		#region Constructors

		/// <summary>
		/// Asks the service over the current SessionInstance's channel to create a new object, then
		/// copies the returned data in through LoadData. The caller supplies no session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterLightingType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterLightingType()
		{
			using (new Log4NetRuntimeContextScope("PrinterLightingType()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType()");
				}
				// Passed by ref to ForceCheckAlive and HandleCommunicationError, so only those
				// helpers advance it. If they push it to MaxNumberOfRetryAttempts without
				// throwing, the loop ends and the object stays unloaded.
				int i_retry_count = 0;
				lock (this.LockObject) {
					while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked down and the session is not initializing,
							// this pass only probes liveness and makes no Create call. The branch
							// test runs again on the next pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
							}else{
								// IsServiceAlive is set only after Create and LoadData both
								// succeed, so a failure part way leaves the flag as it was.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (Exception oException)
						{
							// Any exception other than a communication or socket error is logged
							// and rethrown at once, without using further retries.
							Logger.DoLog("PrinterLightingType(): Got exception!", Logger.LogLevel.Error, oException);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows the same creation path as the parameterless constructor. The base class receives
		/// the caller's session, so SessionInstance and GetChannel address that session.
		/// </summary>
		public PrinterLightingType(ProxyArch.Session session):base(session)
		{
			using (new Log4NetRuntimeContextScope("PrinterLightingType(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType()");
				}
				int i_retry_count = 0;
				lock (this.LockObject) {
					while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
							}else{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (Exception oException)
						{
							Logger.DoLog("PrinterLightingType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, oException);
							throw;
						}
					}
				}
			}
		}


		/// <summary>
		/// Wraps data that has already been fetched and makes no service call. It differs from the
		/// other internal constructors by passing true as the second SetParent argument, and it
		/// ends by caching the object under its parent.
		/// </summary>
		internal PrinterLightingType(DataBusiness.Objects.PrinterLightingType data, ProxyArchInterface.IObject parent, ProxyArch.Session session):base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the constructor above, but it passes false to SetParent and stores the
		/// association id that OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal PrinterLightingType(DataBusiness.Objects.PrinterLightingType data, ProxyArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session):base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification. The object type is set explicitly because
		/// LoadData is not run. An embedded update notification is applied only if present, so any
		/// field it does not mention keeps its default of 8.
		/// </summary>
		internal PrinterLightingType(ProxyArchInterface.IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session):base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.PrinterLightingType);
			if(notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a proxy for an association without data, so both fields keep their default of 8.
		/// Because IsLoaded is set true here, a later LoadData on a resource object returns without
		/// copying anything.
		/// </summary>
		internal PrinterLightingType(ProxyArchInterface.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session):base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.PrinterLightingType);
			this._aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}


		#endregion
		#region Functions

		/// <summary>
		/// Entry point for base-class code. A data object of any other type fails the as-cast and
		/// is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			DataBusiness.Objects.PrinterLightingType dataObject = data as DataBusiness.Objects.PrinterLightingType;
			if(dataObject != null) LoadData(dataObject);
		}


		internal void LoadData(DataBusiness.Objects.PrinterLightingType data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten. Every other
				// object is refreshed on each call.
				if(IsLoaded && IsResourceObject) return;
				Logger.DoLog("Loading PrinterLightingType with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are replaced and turns true only at the
				// end, so an exception in between leaves the object marked unloaded.
				IsLoaded = false;
				// A negative OID with an entry in MapOids is replaced by its mapped value, and the
				// data object is changed too. For example, if MapOids maps -3 to 1042, both the
				// data and the proxy end up with OID 1042. A negative OID without a mapping is
				// kept as it is.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
				// The OID must be set before base.LoadData and the cache registrations, which key
				// on OID_Long.
				this.SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				

				this._fieldVertical = data.Vertical;
				this._fieldOblique = data.Oblique;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ProxyTypes.ObjectType.PrinterLightingType);
					
				// OnLoadDataComplete runs with both fields already filled but IsLoaded still
				// false.
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}    
		}
		/// <summary>
		/// Fetches fresh data for this OID, parent and server object, and passes it through
		/// LoadData. For a resource object that is already loaded, LoadData returns early, so
		/// Reload changes nothing locally.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType.Reload()");
				}
				int i_retry_count = 0; 
				lock (this.LockObject) {
					while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
							}else{
								DataBusiness.Objects.PrinterLightingType data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
									LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (Exception oException)
						{
							Logger.DoLog("PrinterLightingType.Reload(): Got exception!", Logger.LogLevel.Error, oException);
							throw;
						}
					}
				}
			}
		}

		#endregion
		#region Data accessors

		//////////////////////
		// Attribute Vertical //
		//////////////////////
		#region Vertical
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[DefaultValue(8)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 15)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public int Vertical
		{
			// Returns the cached value with no service call.
			get { return _fieldVertical; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Vertical"))
				{
			        // Assigning the current value returns before any transaction, service call or
			        // rollback entry is made.
			        if(_fieldVertical.Equals(value)) return;
					// Commit is called only after the retry loop. If an exception leaves the block
					// earlier, the scope is disposed without Commit.
					using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(this.SessionInstance))
					{
						int i_retry_count = 0;
						lock (this.LockObject) {
							while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
									}else{
										// The service is updated before the local field. If this
										// call throws, neither the field nor the rollback record
										// changes. The old value goes to the rollback manager
										// before the field is overwritten, so Undo can put it
										// back.
										GetChannel().set_Vertical_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										this.RollbackManager.Set(this._fieldVertical, ProxyTypes.PropertyId.PrinterLightingType_Vertical, this);
										_fieldVertical = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
								catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
								catch (Exception oException)
								{
									Logger.DoLog("PrinterLightingType:int Vertical: Got exception!", Logger.LogLevel.Error, oException);
									throw;
								}
							}
						}
						// Reached whenever the retry loop finishes without throwing.
						transactionScope.Commit();
					}
				}
			}
		}
		#endregion

		//////////////////////
		// Attribute Oblique //
		//////////////////////
		#region Oblique
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[DefaultValue(8)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 15)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public int Oblique
		{
			// Returns the cached value with no service call.
			get { return _fieldOblique; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Oblique"))
				{
			        // Assigning the current value returns early, with no transaction or rollback
			        // entry.
			        if(_fieldOblique.Equals(value)) return;
					using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(this.SessionInstance))
					{
						int i_retry_count = 0;
						lock (this.LockObject) {
							while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
										ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
									}else{
										// Same order as in Vertical: service call first, then the
										// rollback record with the old value, then the field.
										GetChannel().set_Oblique_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										this.RollbackManager.Set(this._fieldOblique, ProxyTypes.PropertyId.PrinterLightingType_Oblique, this);
										_fieldOblique = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
								catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
								catch (Exception oException)
								{
									Logger.DoLog("PrinterLightingType:int Oblique: Got exception!", Logger.LogLevel.Error, oException);
									throw;
								}
							}
						}
						transactionScope.Commit();
					}
				}
			}
		}
		#endregion


		#endregion
		#region Association handling

		/// <summary>
		/// Sends the stored association id, cast to int, to the service. It uses the same retry
		/// loop as the setters but opens no transaction and makes no rollback entry.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType.OnUpdatedAssociation()");
				}
				int i_retry_count = 0;
				lock (this.LockObject) {
					while (i_retry_count < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i_retry_count);
							}else{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (SocketException e) {  ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i_retry_count, e, SessionInstance); }
						catch (Exception oException)
						{
							Logger.DoLog("PrinterLightingType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, oException);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Helper functions

		/// <summary>
		/// Looks up the service contract for this type by its name, for this object's session. It
		/// is resolved again on every request rather than kept in a field.
		/// </summary>
		private Contracts.Service.Business.Objects.IPrinterLightingType GetChannel()
		{
			return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterLightingType>("IPrinterLightingType", SessionInstance);
		}

		object ProxyArchInterface.IProxy.GetProxy()
		{
			// Hands callers of IProxy the same channel used internally, so calls made through it
			// bypass this class's retry loop.
			return GetChannel();
		}

		#endregion

		#region NotificationBroker
		
		/// <summary>
		/// Create notification handling
		/// </summary>
		/// <param name="notificationCreate">Object containing the create data</param>
		internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Int32 nAid = notificationCreate.AID_Int;
			// This type reads no properties from a create notification itself; all create handling
			// goes to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}
   		/// <summary>
		/// Delete notification handling
		/// </summary>
		/// <param name="nDeleteSubObjectOid">OID of object to be deleted</param>
		/// <returns></returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Deletion is left entirely to the custom hook, and its boolean result is returned
			// unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// Update property notification handling
		/// </summary>
		/// <param name="notificationUpdate">Object containing the udpate data</param>
		internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are handled in list order. Each known property gets the packet's version and
			// new value through SetVersionAndUpdate, which writes the backing field by ref.
			foreach (DataArch.Notifications.NotificationUpdatePacket oUpdatePacket in notificationUpdate.Packets)
			{
	       		int nNewVersion = oUpdatePacket.Version;
				// The packet's int id is cast to PropertyId. Ids for other properties go to the
				// custom hook rather than being dropped.
				switch ((ProxyTypes.PropertyId)oUpdatePacket.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.PrinterLightingType_Vertical:
					{
			       		// NewValue is unboxed as int, so a value boxed as any other type throws
			       		// InvalidCastException.
			       		SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterLightingType_Vertical, nNewVersion, ref _fieldVertical, (int)oUpdatePacket.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.PrinterLightingType_Oblique:
					{
			       		SetVersionAndUpdate(ProxyTypes.PropertyId.PrinterLightingType_Oblique, nNewVersion, ref _fieldOblique, (int)oUpdatePacket.NewValue);
						break;
					}
					default:
					{
						OnCustomProcessUpdateNotification(oUpdatePacket);
						break;
					}
				}
			}
		}
		#endregion

		#region IObject members implementation

		/// <summary>
		/// The Int32 overloads in this class widen the id to Int64 and forward it, so both forms
		/// give the same result.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs even when the
		/// exception is rethrown, and in that case it logs the not-found message because
		/// oReturnValue is still null.
		/// </summary>
		public override ProxyArchInterface.IObject FindObject(Int64 nOid)
		{
			ProxyArchInterface.IObject oReturnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterLightingType[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				oReturnValue = InternalFindObject(nOid);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.FindObject(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
			finally
			{
				if (oReturnValue != null)
				{
					Logger.DoLog("PrinterLightingType[{2}].FindObject({0}) found object type: {1}", nOid, oReturnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterLightingType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return oReturnValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Same wrapper pattern as FindObject, over InternalFindObjectDeep and inside a runtime
		/// context scope.
		/// </summary>
		public override ProxyArchInterface.IObject FindObjectDeep(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArchInterface.IObject oReturnValue = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					oReturnValue = InternalFindObjectDeep(nOid);
				}
				catch (Exception oException)
				{
					Logger.DoLog("PrinterLightingType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, oException);
					throw;
				}
				finally
				{
					if (oReturnValue != null)
					{
						Logger.DoLog("PrinterLightingType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturnValue.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("PrinterLightingType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return oReturnValue;
			}
		}
		
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArchBaseClass.ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before any logging or traversal.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
				}
				catch (Exception oException)
				{
					Logger.DoLog("PrinterLightingType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, oException);
					throw;
				}
				finally
				{
					// The logged count is the dictionary's total, including entries the caller
					// added before this call.
					Logger.DoLog("PrinterLightingType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Rejects a null list and otherwise fills the caller's list through
		/// InternalGetChildSubObjects, logging and rethrowing any failure.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArchInterface.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Unlike FindObject, there is no check against this object's own id.
		/// InternalFindServerObject defers entirely to the hook, and the finally block logs the
		/// outcome.
		/// </summary>
		public override ProxyArchInterface.IObject FindServerObject(Int64 nServerObjectId)
		{
			ProxyArchInterface.IObject oReturnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterLightingType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				oReturnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.FindServerObject(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
			finally
			{
				if (oReturnValue != null)
				{
					Logger.DoLog("PrinterLightingType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterLightingType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return oReturnValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		
		/// <summary>
		/// Logging wrapper that returns InternalIsReferencedInHierarchy's answer. If that call
		/// throws, the finally block logs false before the exception is rethrown.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				Boolean bReturnValue = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterLightingType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					bReturnValue = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception oException)
				{
					Logger.DoLog("PrinterLightingType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, oException);
					throw;
				}
				finally
				{
					Logger.DoLog("PrinterLightingType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID_Long);
				}
				return bReturnValue;
			}
		}
		#endregion
	
		#region IUndo members

		/// <summary>
		/// Perform an undo operation
		/// </summary>
		/// <param name="operation">Object which holds the information about the undo operation</param>
		void ProxyArchInterface.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
		{
			// Only the first property of the operation is read; this method ignores any further
			// entries.
			ProxyArchRollback.UndoProperty undoProperty = operation[0];
			ProxyTypes.PropertyId propertyId = undoProperty.Id;
			object objectValue = undoProperty.Value;

			// Vertical and Oblique are restored locally. Any other property id goes to
			// OnCustomUndo.
			switch (propertyId)
			{
				case ProxyTypes.PropertyId.PrinterLightingType_Vertical:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldVertical.ToString() + "] Orig Value = [" + ((objectValue != null) ? objectValue.ToString() : null) + "].", "Undo");
					object o = this._fieldVertical;
					// Writes the field directly, with no service call and no new rollback entry. A
					// null stored value throws NullReferenceException when unboxed to int.
					this._fieldVertical = (int)objectValue;
					objectValue = o;
					break;
				}
				case ProxyTypes.PropertyId.PrinterLightingType_Oblique:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOblique.ToString() + "] Orig Value = [" + ((objectValue != null) ? objectValue.ToString() : null) + "].", "Undo");
					object o = this._fieldOblique;
					// Same direct restore as for Vertical, with the stored value unboxed to int.
					this._fieldOblique = (int)objectValue;
					objectValue = o;
					break;
				}
				default:
				{
					objectValue = OnCustomUndo(propertyId, objectValue);
					break;
				}
			}
		}

		#endregion

		#region Internal methods
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}
		
		/// <summary>
		/// Checks this object's own OID first, then asks the hook. For example, with OID_Long 500,
		/// nOid 500 returns this object and nOid 501 goes to OnInternalFindObject.
		/// </summary>
		public override ProxyArchInterface.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}
		
		/// <summary>
		/// Same self-match-then-hook rule as InternalFindObject, with OnInternalFindObjectDeep as
		/// the fallback.
		/// </summary>
		public override ProxyArchInterface.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterface.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		
		/// <summary>
		/// Defers entirely to the hook; this object is never returned as a server object by this
		/// code.
		/// </summary>
		public override ProxyArchInterface.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArchBaseClass.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook, so children are recorded one level below
				// the caller's value. A call with level 2 passes 3 to
				// OnInternalGetChildServerObjects. The change stays local to this call.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArchInterface.IObject> childObjects)
		{
			try
			{
				// This object is added before the hook appends descendants, so it comes ahead of
				// them in the list. Calling again with the same list adds it a second time.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
		
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// Returns true for this object's own OID without consulting the hook; any other
				// OID is answered by OnInternalIsReferencedInHierarchy.
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception oException)
			{
				Logger.DoLog("PrinterLightingType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, oException);
				throw;
			}
		}
		#endregion
	}

#endregion

}
