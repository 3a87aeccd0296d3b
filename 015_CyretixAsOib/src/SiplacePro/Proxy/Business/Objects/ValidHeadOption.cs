/*
 * Client-side proxy for one valid head option object held by a remote service. It keeps a local
 * copy of a head type reference, an operation mode, an angle and a list of nozzle types, and
 * forwards changes made through its setters and list to the service over a channel looked up per
 * call. Public constructors ask the service to create the object and fill the copy from the reply
 * through LoadData; internal constructors build it from data or notifications already received.
 * Setters call the service first, then record the old value with RollbackManager so IUndo.Undo can
 * swap it back. Notifications update the copy without calling the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContractBzObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ServiceModel = System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed, serializable proxy. Mutable state is guarded by the inherited LockObject. Each
    /// service call runs inside the same retry loop: while the retry count is below the session's
    /// limit, a service known to be dead triggers a liveness check, otherwise the call is made, the
    /// service is marked alive and the loop exits. Communication and socket exceptions go to the
    /// retry helper, which receives the count by reference; any other exception is logged and
    /// rethrown.
    /// </summary>
    [Serializable]
    public sealed class ValidHeadOption : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Cached resolved head type. It is null both when nothing is referenced and when the
        /// reference has not been resolved yet, so the coupler below, not this field, tells which
        /// case applies. The getter, InternalFindObjectDeep and InternalFindServerObject resolve it
        /// on demand from the coupler.
        /// </summary>
        private ProxyBiz.AttachableHeadType _fieldAttachableHeadType;
        /// <summary>
        /// Local copy of the operation mode, written by LoadData, the setter, update notifications
        /// and Undo; the getter returns it without any service call.
        /// </summary>
        private ProxyBizTypes.HeadOperationMode _fieldHeadOperationMode;
        /// <summary>
        /// Local copy of the angle, written by the same paths as the operation mode; the getter
        /// returns it without any service call.
        /// </summary>
        private double _fieldAngleConsumptionOnStarAxis;
        /// <summary>
        /// Nozzle type list, created once by LoadData or by the notification-based constructors and
        /// reused afterwards, so later loads synchronise its content instead of replacing it. For
        /// non-resource objects its five change events are wired to the handlers below, which push
        /// each change to the service.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType> _fieldValidNozzleTypes;
        /// <summary>
        /// Holds the referenced head type's OID; the code uses its IsLoaded flag to decide whether
        /// a reference is present. Being readonly, it is the same coupler for the object's whole
        /// life; LoadData, the setter and Undo write it with SetOID, using 0 for no reference.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldAttachableHeadTypeId = new ProxyArch.Objects.Coupler();
        #endregion

        #region Constructors (Client Only)
        /// <summary>
        /// Creates the object on the service with optional initial values, relying on the base
        /// class's parameterless constructor for SessionInstance. The reply is loaded through
        /// LoadData, and the whole exchange sits in one transaction.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType, ProxyBizTypes.HeadOperationMode? objHeadOperationMode, double? dAngleConsumptionOnStarAxis)
        {
			// Names the logging context for everything logged inside this block; the scope ends
			// with the block.
			using (new Log4NetRuntimeContextScope("ValidHeadOption"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");
                }
            	// The transaction wraps the whole retry loop. An exception thrown out of the loop
            	// leaves the scope without reaching Commit.
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                int nRetryCount = 0;
                lock (LockObject)
                {
                    // With a limit of 3 the body runs while the count is 0, 1 or 2.
                    // ForceCheckAlive and HandleCommunicationError get the count by reference, so
                    // they decide how fast it advances. If the limit is reached the loop just ends
                    // and the constructor carries on with no data loaded, unless a helper throws.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A service known to be dead is probed instead of called, except while
                            // the session is initializing, when the call is made regardless of the
                            // alive flag.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Only given arguments are copied into the request: a null head
                                // type, mode or angle leaves that field of the request unset. The
                                // mode travels as its integer value and the head type as its OID.
                                DataContractBzObjects.ValidHeadOption objLoadData = new DataContractBzObjects.ValidHeadOption();
                                if (objAttachableHeadType != null)
                                    objLoadData.AttachableHeadType_Long = objAttachableHeadType.OID_Long;
                                if (objHeadOperationMode.HasValue)
                                    objLoadData.HeadOperationMode_Int = (int)objHeadOperationMode.Value;
                                if (dAngleConsumptionOnStarAxis.HasValue)
                                    objLoadData.AngleConsumptionOnStarAxis = dAngleConsumptionOnStarAxis.Value;
                                // The service returns the created object's data, and LoadData
                                // fills this proxy from it, including OID mapping and caching.
                                // Marking the service alive lets later calls skip the probe.
                                LoadData(GetChannel().CreateWithInitialData(objLoadData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            // Transport failures are handed to the retry helper, which may advance
                            // the count; the loop then tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other failure is not retried: it is logged and rethrown, leaving
                            // the transaction scope without a commit.
                            Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            	// Reached once the loop ends without an exception, whether the call succeeded or
            	// the retry limit ran out.
            	objTransaction.Commit();
            	}
            }
        }

		/// <summary>
		/// Same flow as the obsolete constructor, but bound through the base constructor to the
		/// given session, so the channel, retry limit and alive flag used below all come from that
		/// session.
		/// </summary>
		public ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType, ProxyBizTypes.HeadOperationMode? objHeadOperationMode, double? dAngleConsumptionOnStarAxis, ProxyArch.Objects.Session session)
			: base(session)
        {
			using (new Log4NetRuntimeContextScope("ValidHeadOption"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption(objAttachableHeadType==null?0:objAttachableHeadType.OID,(DataContractBizTypes.HeadOperationMode)(int)objHeadOperationMode,dAngleConsumptionOnStarAxis)");
                }
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                DataContractBzObjects.ValidHeadOption objLoadData = new DataContractBzObjects.ValidHeadOption();
                                if (objAttachableHeadType != null)
                                    objLoadData.AttachableHeadType_Long = objAttachableHeadType.OID_Long;
                                if (objHeadOperationMode.HasValue)
                                    objLoadData.HeadOperationMode_Int = (int)objHeadOperationMode.Value;
                                if (dAngleConsumptionOnStarAxis.HasValue)
                                    objLoadData.AngleConsumptionOnStarAxis = dAngleConsumptionOnStarAxis.Value;
                                LoadData(GetChannel().CreateWithInitialData(objLoadData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption(ProxyBiz.AttachableHeadType objAttachableHeadType,ProxyBizTypes.HeadOperationMode? objHeadOperationMode,double? dAngleConsumptionOnStarAxis, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            	objTransaction.Commit();
            	}
            }
        }
        #endregion

        #region Deserialization methods
        /// <summary>
        /// Runs after the runtime has finished deserializing the object graph. The object is
        /// rebound to the session marked for deserialization, a resource object is put into that
        /// session's static cache under its OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // The session may be null here, so the cache registration is skipped in that case.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors (Client and Server)
        /// <summary>
        /// Asks the service to create an object with default content through Create and loads the
        /// reply. Unlike the initial-data constructors it opens no transaction, and it leaves the
        /// loop with return on success.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidHeadOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidHeadOption()
        {
			using (new Log4NetRuntimeContextScope("ValidHeadOption()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption()");
                }
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            }
        }
        
		/// <summary>
		/// Session-bound counterpart of the parameterless constructor; every call below uses the
		/// given session's channel and retry settings.
		/// </summary>
		public ValidHeadOption(ProxyArch.Objects.Session session)
			: base(session)
        {
			using (new Log4NetRuntimeContextScope("ValidHeadOption(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption()");
                }
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            }
        }
        

        /// <summary>
        /// Builds a proxy from data already received for a child of parent, with no service call.
        /// The parent is set before loading, and the object is added to the parent's sub-object
        /// cache only after LoadData has run.
        /// </summary>
        internal ValidHeadOption(DataContractBzObjects.ValidHeadOption data, Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous constructor but passes false as the second flag to SetParent and
        /// records the association of the parent that holds the object. _aid is set after LoadData
        /// and is later sent by OnUpdatedAssociation.
        /// </summary>
        internal ValidHeadOption(DataContractBzObjects.ValidHeadOption data, Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a creation notification. The object type is set and any attached
        /// update packets are applied first. Only then is the nozzle type list created with its
        /// handlers. IsLoaded is set directly because LoadData is not used on this path.
        /// </summary>
        internal ValidHeadOption(Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);
            if (notificationCreate.NotificationUpdate != null)
            {

                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is bound to this object and its association so that list changes can be
            // forwarded to the service by the handlers wired below.
            _fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType>(SessionInstance, this, ProxyTypes.AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
            _fieldValidNozzleTypes.ListAdding += new ListChangeEvent(OnValidNozzleTypesAdding);
            _fieldValidNozzleTypes.ListRemoving += new ListChangeEvent(OnValidNozzleTypesRemoving);
            _fieldValidNozzleTypes.ListClearing += new ListChangeEvent(OnValidNozzleTypesClearing);
            _fieldValidNozzleTypes.ListSwapping += new ListChangeEvent(OnValidNozzleTypesSwapping);
            _fieldValidNozzleTypes.ListMoving += new ListChangeEvent(OnValidNozzleTypesMoving);
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds an empty proxy for the given association of parent with no data and no service
        /// call. The mode and angle keep their default values, the list starts empty with its
        /// handlers wired, and the object counts as loaded.
        /// </summary>
        internal ValidHeadOption(Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);
            _fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType>(SessionInstance, this, ProxyTypes.AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
            _fieldValidNozzleTypes.ListAdding += new ListChangeEvent(OnValidNozzleTypesAdding);
            _fieldValidNozzleTypes.ListRemoving += new ListChangeEvent(OnValidNozzleTypesRemoving);
            _fieldValidNozzleTypes.ListClearing += new ListChangeEvent(OnValidNozzleTypesClearing);
            _fieldValidNozzleTypes.ListSwapping += new ListChangeEvent(OnValidNozzleTypesSwapping);
            _fieldValidNozzleTypes.ListMoving += new ListChangeEvent(OnValidNozzleTypesMoving);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region  Load Methods

        /// <summary>
        /// Entry point used through the base type; data of any other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            DataContractBzObjects.ValidHeadOption objTmp = data as DataContractBzObjects.ValidHeadOption;
            if (objTmp != null)
            {
                this.LoadData(objTmp);
            }
        }

        /// <summary>
        /// Overwrites the proxy from service data under LockObject. A resource object that is
        /// already loaded is never reloaded, so for those, Reload and later loads have no effect.
        /// IsLoaded stays false during the load and becomes true only after OnLoadDataComplete, so
        /// an exception part way through leaves it false.
        /// </summary>
        internal void LoadData(DataContractBzObjects.ValidHeadOption data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading ValidHeadOption with OID: {0}",data.OID_Long);
                
                IsLoaded = false;
                // A negative OID with an entry in MapOids is replaced by the mapped one, and the
                // data object itself is rewritten too. Example: data arriving with -7 while
                // MapOids maps -7 to 1042 ends up with OID 1042 both here and in data. A negative
                // OID without an entry is kept as it is.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);
				// The base class loads its shared part of the data after the OID has been set.
				base.LoadData(data);
                // Cached as newly created under the OID just set, so the mapping above must come
                // first.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldHeadOperationMode = (ProxyBizTypes.HeadOperationMode)data.HeadOperationMode_Int;
                _fieldAngleConsumptionOnStarAxis = data.AngleConsumptionOnStarAxis;
                // Only the head type's OID is stored; the cached instance is dropped so the next
                // read resolves the reference again from the coupler.
                _fieldAttachableHeadTypeId.SetOID(data.AttachableHeadType_Long, SessionInstance);
                _fieldAttachableHeadType = null;
                // The first load creates the list. Resource objects get a list with no association
                // and no change handlers, so this class sends nothing to the service when that
                // list changes. Other objects get the association id and all five handlers.
                if (_fieldValidNozzleTypes == null)
                {
                    // create collections the first time only
                    if (IsResourceObject)
                        _fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType>(SessionInstance, this, false, false);
                    else
                    {
                        _fieldValidNozzleTypes = new ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType>(SessionInstance, this, ProxyTypes.AssociationId.ValidHeadOption_m_spValidNozzleTypes, false, false);
                        _fieldValidNozzleTypes.ListAdding += new ListChangeEvent(OnValidNozzleTypesAdding);
                        _fieldValidNozzleTypes.ListRemoving += new ListChangeEvent(OnValidNozzleTypesRemoving);
                        _fieldValidNozzleTypes.ListClearing += new ListChangeEvent(OnValidNozzleTypesClearing);
                        _fieldValidNozzleTypes.ListSwapping += new ListChangeEvent(OnValidNozzleTypesSwapping);
                        _fieldValidNozzleTypes.ListMoving += new ListChangeEvent(OnValidNozzleTypesMoving);
                    }
                    // A null list from the service leaves the new list empty. Each item is fetched
                    // or created through ObjectInstanceHelper for this list and association, then
                    // appended with AddInternal.
                    if (data.ValidNozzleTypes != null)
                    {
                        foreach (DataContractBzObjects.ValidNozzleType data_m_spValidNozzleTypes in data.ValidNozzleTypes)
                        {
                            ProxyBiz.ValidNozzleType objTmp = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBzObjects.ValidNozzleType, ProxyBiz.ValidNozzleType>(SessionInstance, data_m_spValidNozzleTypes, _fieldValidNozzleTypes, ProxyTypes.AssociationId.ValidHeadOption_m_spValidNozzleTypes, false);
                            _fieldValidNozzleTypes.AddInternal(objTmp, -1L);
                        }
                    }
                }
                else
                {
                    // update content
                    if (data.ValidNozzleTypes != null)
                    {
                        //Find all the objects we already have, so we can reuse those instead of creating a new one.
                        Dictionary<long, ProxyBiz.ValidNozzleType> objExists = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataContractBzObjects.ValidNozzleType, ProxyBiz.ValidNozzleType>(_fieldValidNozzleTypes, data.ValidNozzleTypes);
                        // The dictionary is keyed by position in data.ValidNozzleTypes, and nIndex
                        // follows that position. Example: with three incoming items where
                        // positions 0 and 2 matched proxies already held, those two are reloaded
                        // in place and position 1 gets a new instance, giving three items in
                        // incoming order.
                        List<ProxyBiz.ValidNozzleType> objNewValidNozzleTypes = new List<ProxyBiz.ValidNozzleType>(data.ValidNozzleTypes.Count);
                        int nIndex = 0;

                        foreach (DataContractBzObjects.ValidNozzleType objValidNozzleType in data.ValidNozzleTypes)
                        {
                            ProxyBiz.ValidNozzleType objTmp = null;

                            //Check if this object already exists, otherwise create a new instance.
                            if (objExists.ContainsKey(nIndex))
                            {
                                objTmp = objExists[nIndex];
                                //Update the properties.
                                objTmp.LoadData(objValidNozzleType);
                            }
                            else
                            {
                                objTmp = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBzObjects.ValidNozzleType, ProxyBiz.ValidNozzleType>(SessionInstance, objValidNozzleType, _fieldValidNozzleTypes, ProxyTypes.AssociationId.ValidHeadOption_m_spValidNozzleTypes, false);
                            }
                            objNewValidNozzleTypes.Add(objTmp);
                            nIndex++;
                        }
                        // The list is brought in line with the rebuilt ordered content through
                        // SyncInternal.
                        _fieldValidNozzleTypes.SyncInternal(objNewValidNozzleTypes);
                    }
                    else
                    {

                        // A null list on a later load empties the existing list; on the first load
                        // a null list just leaves the new list empty.
                        _fieldValidNozzleTypes.ClearInternal();
                    }
                }
                // Resource objects also go into the static cache, the same cache OnDeserialization
                // fills.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ProxyTypes.ObjectType.ValidHeadOption);
                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches current data for this OID, parent and server object from the service and runs it
        /// through LoadData. Because LoadData skips loaded resource objects, Reload leaves those
        /// unchanged. No transaction is opened here.
        /// </summary>
        public override void Reload()
        {
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption.Reload()");
                }
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The service identifies the object by its OID together with its
                                // parent's id and the owning server object.
                                DataContractBzObjects.ValidHeadOption data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            }
        }
        #endregion

        #region Collection Events
        /// <summary>
        /// Handler run by the list when an item is being added. It checks the item against this
        /// session, then asks the service to add it by OID, inside a transaction that commits only
        /// after the call returns. There is no retry loop here, so any failure propagates to
        /// whoever raised the event. An item that is not a ValidNozzleType fails the cast. Returns
        /// -1.
        /// </summary>
        private long OnValidNozzleTypesAdding(object sender, ListChangeArgs args)
        {
			using (new Log4NetRuntimeContextScope("OnValidNozzleTypesAdding"))
			{
				long nRetVal = -1L;
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                // The session check runs before the lock is taken and before any service call.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ValidNozzleTypesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ProxyBiz.ValidNozzleType)args.Item).OID_Long);
                }
            	objTransaction.Commit();
            	}
            	return nRetVal;
            }
        }

        /// <summary>
        /// Asks the service to remove the item by position. The index is looked up in
        /// ValidNozzleTypes when the handler runs; an item that is not found gives -1, which is
        /// sent as it is.
        /// </summary>
        private long OnValidNozzleTypesRemoving(object sender, ListChangeArgs args)
        {
			using (new Log4NetRuntimeContextScope("OnValidNozzleTypesRemoving"))
			{
				long nRetVal = -1L;
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                lock (LockObject)
                {
                    GetChannel().ValidNozzleTypesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.ValidNozzleTypes.IndexOf((ProxyBiz.ValidNozzleType)args.Item));
                }
            	objTransaction.Commit();
            	}
            	return nRetVal;
            }
        }

        /// <summary>
        /// Asks the service to clear its list; no items or indexes are passed.
        /// </summary>
        private long OnValidNozzleTypesClearing(object sender, ListChangeArgs args)
        {
			using (new Log4NetRuntimeContextScope("OnValidNozzleTypesClearing"))
			{
				long nRetVal = -1L;
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                lock (LockObject)
                {
                    GetChannel().ValidNozzleTypesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
            	objTransaction.Commit();
            	}
            	return nRetVal;
            }
        }

        /// <summary>
        /// Forwards the two values carried by the event args unchanged; how they are read is up to
        /// the service.
        /// </summary>
        private long OnValidNozzleTypesSwapping(object sender, ListChangeArgs args)
        {
			using (new Log4NetRuntimeContextScope("OnValidNozzleTypesSwapping"))
			{
				long nRetVal = -1L;
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                lock (LockObject)
                {
                    GetChannel().ValidNozzleTypesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
            	objTransaction.Commit();
            	}
            	return nRetVal;
            }
        }

        /// <summary>
        /// Same pattern as swapping, for a move, again passing both event values through unchanged.
        /// </summary>
        private long OnValidNozzleTypesMoving(object sender, ListChangeArgs args)
        {
			using (new Log4NetRuntimeContextScope("OnValidNozzleTypesMoving"))
			{
				long nRetVal = -1L;
            	using (ProxyArch.Objects.TransactionScope objTransaction = new ProxyArch.Objects.TransactionScope(SessionInstance))
            	{
                lock (LockObject)
                {
                    GetChannel().ValidNozzleTypesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
            	objTransaction.Commit();
            	}
            	return nRetVal;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reference to a head type, stored as a coupler and resolved lazily. Reading resolves the
        /// instance once the coupler holds a reference and keeps it in the field. Reading with no
        /// reference returns null.
        /// </summary>
        [Documentation(@"Specifies the placement head for which the additional placement options are defined.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ProxyBiz.AttachableHeadType AttachableHeadType
        {
            get
            {
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.AttachableHeadType AttachableHeadType"))
				{
                	try
                	{
                    	// Resolution happens only when the cache is empty and the coupler holds a
                    	// reference; afterwards the cached instance is returned until LoadData,
                    	// the setter or Undo replaces it.
                    	if (this._fieldAttachableHeadType == null && _fieldAttachableHeadTypeId.IsLoaded)
                    	{
                    	    this._fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
                    	}
                    	return (this._fieldAttachableHeadType);
                	}
                	catch (Exception e)
                	{
                	    Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, e);
                	    throw;
                	}
                }
            }
            set
            {
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.AttachableHeadType AttachableHeadType"))
				{
                	// Nothing is sent when the value equals the resolved instance, or when no
                	// reference is set and null is assigned. The comparison uses the resolved
                	// instance only: while the reference is unresolved, a non-null value goes to
                	// the service even if it names the same head type.
                	if ((this._fieldAttachableHeadType != null && this._fieldAttachableHeadType.Equals(value)) || (!_fieldAttachableHeadTypeId.IsLoaded && value == null))
                	{   return;
                	}
                	// The value is checked against this object's session before any service call
                	// is made.
                	ValidateObjectSessionInstances(value);
            	    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
            	    {
            	    int nRetryCount = 0;
            	    lock (LockObject)
            	    {
             	       while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
              	      {
            	        try
            	        {
                	        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                	        {
                        	    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    	    }
                    	    else
                   	     {
                	            // The service is called first, then the coupler is updated, then
                	            // the old resolved value is recorded for rollback, then the field
                	            // changes, so a failed call leaves local state untouched. The
                	            // recorded old value is null if the reference was never resolved.
                	            // Clearing sends null and sets the coupler's OID to 0.
                	            if (value != null)
                	            {
                		            GetChannel().set_AttachableHeadTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                		            _fieldAttachableHeadTypeId.SetOID(value.OID_Long, SessionInstance);
                	                RollbackManager.Set(_fieldAttachableHeadType, ProxyTypes.PropertyId.ValidHeadOption_AttachableHeadTypeRef, this);
                	                this._fieldAttachableHeadType = value;
                	            } else
                	            {
                	                GetChannel().set_AttachableHeadType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                		            _fieldAttachableHeadTypeId.SetOID(0, SessionInstance);
                	                RollbackManager.Set(_fieldAttachableHeadType, ProxyTypes.PropertyId.ValidHeadOption_AttachableHeadTypeRef, this);
                	                this._fieldAttachableHeadType = null;
                	            }
                    	        SessionInstance.IsServiceAlive = true;                    	        break;
                     	   }
                	}
                catch (ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption:ProxyBiz.AttachableHeadType AttachableHeadType: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        // Commits once the loop ends without an exception, whether the update went through or the
        // retry limit ran out.
        objTransaction.Commit();
            	    }
            	}
        	}
        }


        /// <summary>
        /// The getter is plain. The setter skips equal values and otherwise sends the mode's
        /// integer value to the service, then records the old mode for rollback and stores the new
        /// one.
        /// </summary>
        [DefaultValue(ProxyBizTypes.HeadOperationMode.Undefined)]
        [Documentation(@"Operation mode the head has to be operated in when the proposed nozzles are used.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.HeadOperationMode HeadOperationMode
        {
          get
          {
              return (this._fieldHeadOperationMode);
          }
          set
          {
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.HeadOperationMode HeadOperationMode"))
				{
                	if (this._fieldHeadOperationMode == value)
                	{   return;
                	}
            	    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
            	    {
            	    int nRetryCount = 0;
            	    lock (LockObject)
            	    {
             	       while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
              	      {
            	        try
            	        {
                	        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                	        {
                        	    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    	    }
                    	    else
                   	     {
                		    // The service call comes before the local write, so a failure keeps
                		    // the old mode and records nothing for rollback.
                		    GetChannel().set_HeadOperationMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                	        RollbackManager.Set(this._fieldHeadOperationMode, ProxyTypes.PropertyId.ValidHeadOption_HeadOperationMode,this);
                	        this._fieldHeadOperationMode = value;
                    	        SessionInstance.IsServiceAlive = true;                    	        break;
                     	   }
                	}
                catch (ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption:ProxyBizTypes.HeadOperationMode HeadOperationMode: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        objTransaction.Commit();
            	    }
            	}
        	}
        }


        /// <summary>
        /// Equals is used to skip unchanged values. For double it treats NaN as equal to NaN and
        /// 0.0 as equal to -0.0, so setting NaN over NaN, or -0.0 over 0.0, sends nothing to the
        /// service.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Describes the angle, the component shape is consuming on the star axis. Used to transport the knowledge which neighbor segments have to be kept empty.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AngleConsumptionOnStarAxis
        {
          get
          {
              return (this._fieldAngleConsumptionOnStarAxis);
          }
          set
          {
				using (new Log4NetRuntimeContextScope("set_double AngleConsumptionOnStarAxis"))
				{
                	if (this._fieldAngleConsumptionOnStarAxis.Equals(value))
                	{   return;
                	}
            	    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
            	    {
            	    int nRetryCount = 0;
            	    lock (LockObject)
            	    {
             	       while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
              	      {
            	        try
            	        {
                	        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                	        {
                        	    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    	    }
                    	    else
                   	     {
                		    // The raw double is sent unchanged; no range check is made here.
                		    // Rollback then records the old angle before the field is overwritten.
                		    GetChannel().set_AngleConsumptionOnStarAxis_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                	        RollbackManager.Set(this._fieldAngleConsumptionOnStarAxis, ProxyTypes.PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis,this);
                	        this._fieldAngleConsumptionOnStarAxis = value;
                    	        SessionInstance.IsServiceAlive = true;                    	        break;
                     	   }
                	}
                catch (ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption:double AngleConsumptionOnStarAxis: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        objTransaction.Commit();
            	    }
            	}
        	}
        }


        /// <summary>
        /// Exposes the list object itself, not a copy; on a non-resource object, changes made
        /// through it reach the service via the handlers. It stays null until a load path or an
        /// internal constructor has created it.
        /// </summary>
        [Documentation(@"Specifies all nozzle types which can be used for this head in the specified operation mode.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ValidNozzleType", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ValidNozzleTypeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ProxyBiz.ValidNozzleType> ValidNozzleTypes
        {
          get
          {
              return (this._fieldValidNozzleTypes);
          }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Tells the service that the association recorded in _aid has changed, passing the
        /// association as its integer value. It uses the usual retry loop but opens no transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ValidHeadOption.OnUpdatedAssociation()");
                }
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ValidHeadOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                         }
                     }
                 }
            }
        }

        #endregion
        #region Channel Stuff

        /// <summary>
        /// Asks the session manager for the channel by interface name on each call instead of
        /// storing one in the object, so every call uses whatever the session currently supplies.
        /// </summary>
        private IValidHeadOption GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<IValidHeadOption>("IValidHeadOption", SessionInstance);
        }
        #endregion
        #region IProxy Members

        /// <summary>
        /// Exposes the same channel through IProxy, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        #endregion

        #region Notifications
        /// <summary>
        /// Creation notifications for association 481 go to the nozzle type list, which builds the
        /// new item. Any other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
				case 481:
	                _fieldValidNozzleTypes.ProcessCreateNotification(notificationCreate);
                	return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The list is asked first; the hook only sees OIDs that the list did not claim.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldValidNozzleTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet in order by property id through the version-aware helpers instead of
        /// the setters, so the setters' service calls are not made. The casts unbox NewValue, so it
        /// must hold a long for the reference and a double for the angle; the mode accepts a boxed
        /// mode or its underlying integral type. Unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket objUpdate in notificationUpdate.Packets)
            {
                int nVersion = objUpdate.Version;
                ProxyTypes.PropertyId nPropertyOid = (ProxyTypes.PropertyId)objUpdate.PropertyId_Int;
                switch (nPropertyOid)
                {
                    case ProxyTypes.PropertyId.ValidHeadOption_AttachableHeadTypeRef:
                        // The reference update gets both the cached field and the coupler, and the
                        // new value is the referenced OID.
                        SetVersionAndUpdateReference<ProxyBiz.AttachableHeadType>(nPropertyOid, nVersion, ref this._fieldAttachableHeadType, this._fieldAttachableHeadTypeId, (long)objUpdate.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ValidHeadOption_HeadOperationMode:
                        SetVersionAndUpdate<ProxyBizTypes.HeadOperationMode>(nPropertyOid, nVersion, ref this._fieldHeadOperationMode, (ProxyBizTypes.HeadOperationMode)objUpdate.NewValue);
                        break;
                    case ProxyTypes.PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
                        SetVersionAndUpdate<double>(nPropertyOid, nVersion, ref this._fieldAngleConsumptionOnStarAxis, (double)objUpdate.NewValue);
                        break;

                    default: OnCustomProcessUpdateNotification(objUpdate);
                        break;
                }
            }
        }
        #endregion
        #region Object Helpers
        /// <summary>
        /// The obsolete int overloads in this class only widen the id to long and delegate to the
        /// long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs and delegates to InternalFindObject. The finally block logs the outcome even when
        /// an exception escapes, and in that case it reports that nothing was found.
        /// </summary>
        public override Interfaces.IObject FindObject(long nOid)
        {
            Interfaces.IObject objFind = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ValidHeadOption[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                objFind = InternalFindObject(nOid);
                return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFind != null)
                    Logger.DoLog("ValidHeadOption[{2}].FindObject({0}) found object type: {1}", nOid, objFind.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ValidHeadOption[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep counterpart of FindObject, with the same logging in its own context scope.
        /// </summary>
        public override Interfaces.IObject FindObjectDeep(long nOid)
        {
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
                Interfaces.IObject objFind = null;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting ValidHeadOption[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try
                {
                    objFind = InternalFindObjectDeep(nOid);
                    return objFind;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (objFind != null)
                        Logger.DoLog("ValidHeadOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFind.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("ValidHeadOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// The null check comes before logging so the finally block can safely read the
        /// dictionary's count. That count is the dictionary's total, including entries that were
        /// there before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting ValidHeadOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ValidHeadOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Throws for a null list before walking; any exception from the walk is logged and
        /// rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindServerObject(int nServerObjectId)
		{
		   return FindServerObject((long)nServerObjectId);
		}


        /// <summary>
        /// Looks up by server object id rather than OID, logging the result the same way FindObject
        /// does.
        /// </summary>
        public override Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Interfaces.IObject objFind = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ValidHeadOption[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                objFind = InternalFindServerObject(nServerObjectId);
                return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFind != null)
                    Logger.DoLog("ValidHeadOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ValidHeadOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

        }
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        

        /// <summary>
        /// The result stays false unless the internal walk returns true. The finally block logs the
        /// value even when an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bRetVal = false;
                if (Logger.IsDebugEnabled)
                   Logger.DoLog("Starting ValidHeadOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try
                {
                    bRetVal = InternalIsReferencedInHierarchy(nOid);
                    return bRetVal;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ValidHeadOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ValidHeadOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
                }
            }
        }

        #endregion
        #region Undo Methods
        /// <summary>
        /// Reverts one property, using the value RollbackManager recorded before a setter changed
        /// it. The current value is swapped out and the recorded one stored. For the head type, the
        /// coupler is set to the restored instance's OID, or 0 for null, so the coupler and the
        /// field agree. No service call is made. Unknown property ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read.
            UndoProperty utmp = operation[0];
            ProxyTypes.PropertyId nType = utmp.Id;
            object objValue = utmp.Value;
            switch (nType)
            {
                case ProxyTypes.PropertyId.ValidHeadOption_AttachableHeadTypeRef:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId ["+ nType +"] Value ] ["+ _fieldAttachableHeadType +"] Orig Value = [" + (objValue != null ? objValue.ToString() : null) +"].", "Undo");
                    ProxyBiz.AttachableHeadType objTmp = (ProxyBiz.AttachableHeadType)_fieldAttachableHeadType;
                    this._fieldAttachableHeadType = (ProxyBiz.AttachableHeadType)objValue;
                    if (this._fieldAttachableHeadType !=null)
                        _fieldAttachableHeadTypeId.SetOID(this._fieldAttachableHeadType.OID_Long, SessionInstance);
                    else
                        _fieldAttachableHeadTypeId.SetOID(0, SessionInstance);
                    objValue = objTmp;
                break;
                case ProxyTypes.PropertyId.ValidHeadOption_HeadOperationMode:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId ["+ nType +"] Value ] ["+ _fieldHeadOperationMode +"] Orig Value = [" + (objValue != null ? objValue.ToString() : null) +"].", "Undo");
                    ProxyBizTypes.HeadOperationMode tmpHeadOperationMode=_fieldHeadOperationMode;
                    this._fieldHeadOperationMode = (ProxyBizTypes.HeadOperationMode)objValue;
                    objValue = tmpHeadOperationMode;
                break;
                case ProxyTypes.PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId ["+ nType +"] Value ] ["+ _fieldAngleConsumptionOnStarAxis +"] Orig Value = [" + (objValue != null ? objValue.ToString() : null) +"].", "Undo");
                    double tmpAngleConsumptionOnStarAxis=_fieldAngleConsumptionOnStarAxis;
                    // The recorded value is unboxed, so it must be a boxed double, which is what
                    // the angle setter records.
                    this._fieldAngleConsumptionOnStarAxis = (double)objValue;
                    objValue = tmpAngleConsumptionOnStarAxis;
                break;
                default:
                    objValue = OnCustomUndo(nType, objValue);
                break;

            }
        }
        #endregion
        #region Internal Methods


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: this object, then the list itself, then the list's own search, then the
        /// hook. The head type reference is not searched, unlike in InternalFindObjectDeep.
        /// </summary>
        public override Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return (Interfaces.IObject)this;
                }
                Interfaces.IObject objFind = null;
                if (this._fieldValidNozzleTypes != null)
                {
                	if(this._fieldValidNozzleTypes.OID_Long == nOid)
              			return this._fieldValidNozzleTypes;
              		objFind = ((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalFindObject(nOid);
              		if (objFind != null)
                		return objFind;
                }
                objFind = OnInternalFindObject(nOid);
                return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Also follows the head type reference, resolving it from the coupler first if needed, so
        /// a deep search can fill the cached instance as a side effect. The order is this object,
        /// the head type, its deep search, the list, the list's deep search, then the hook.
        /// </summary>
        public override Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Interfaces.IObject objFind = null;
                if (this.OID_Long == nOid)
                {
                    return (Interfaces.IObject)this;
                }
                if (this._fieldAttachableHeadType == null && _fieldAttachableHeadTypeId.IsLoaded)
                {
                    this._fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
                }
                if (this._fieldAttachableHeadType != null)
                {
                    if (this._fieldAttachableHeadType.OID_Long == nOid)
                	    return (this._fieldAttachableHeadType);
                	objFind = ((Interfaces.InternalIObject)this._fieldAttachableHeadType).InternalFindObjectDeep(nOid);
                	if (objFind != null)
                		return objFind;
                }
                if (this._fieldValidNozzleTypes != null)
                {
                	if(this._fieldValidNozzleTypes.OID_Long == nOid)
              			return this._fieldValidNozzleTypes;
              		objFind = ((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalFindObjectDeep(nOid);
              		if (objFind != null)
                		return objFind;
                }
                objFind = OnInternalFindObjectDeep(nOid);
                return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
		   return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Compares the coupler's OID with the server object id, so a match needs no resolved
		/// instance; the instance is resolved only when it is returned. Otherwise the list is
		/// searched, then the hook. This object itself is not compared.
		/// </summary>
		public override Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Interfaces.IObject objFind = null;
                if (_fieldAttachableHeadTypeId.IsLoaded && this._fieldAttachableHeadTypeId.OID == nServerObjectId)
                {
                    if (this._fieldAttachableHeadType == null)
                    {
                        this._fieldAttachableHeadType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.AttachableHeadType>(SessionInstance, _fieldAttachableHeadTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldAttachableHeadType.ObjectType);
                    return (this._fieldAttachableHeadType);
                }
            	if (this._fieldValidNozzleTypes != null)
            	{
            		objFind = ((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalFindServerObject(nServerObjectId);
            		if (objFind != null)
               			return objFind;
            	}
                objFind = OnInternalFindServerObject(nServerObjectId);
                return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}


        /// <summary>
        /// Raises the level by one before passing it down, so children are recorded one level
        /// deeper: called with 2, the list and the hook receive 3. A resource list is skipped, and
        /// the head type reference is not walked here.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (this._fieldValidNozzleTypes != null)
                {
                	if (!this._fieldValidNozzleTypes.IsResourceObject)
                		((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Adds this object first, then the list's contents unless the list is a resource or named
        /// object, then whatever the hook adds, so the caller's list gets this object ahead of its
        /// children.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add((Interfaces.IObject)this);
                if (this._fieldValidNozzleTypes != null)
                {
                	if (!this._fieldValidNozzleTypes.IsResourceObject && !this._fieldValidNozzleTypes.IsNamedObject)
                		((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks this object, then the head type only if it is already resolved (an unresolved
        /// coupler is not followed, unlike in InternalFindObjectDeep), then the list and its
        /// contents, then the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return true;
                if (this._fieldAttachableHeadType != null)
                {
                    if (this._fieldAttachableHeadType.OID_Long == nOid)
                        return true;
                    if (((Interfaces.InternalIObject)this._fieldAttachableHeadType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (this._fieldValidNozzleTypes != null)
                {
                    if (this._fieldValidNozzleTypes.OID_Long == nOid)
                        return true;
                    if (((Interfaces.InternalIObject)this._fieldValidNozzleTypes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidHeadOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
