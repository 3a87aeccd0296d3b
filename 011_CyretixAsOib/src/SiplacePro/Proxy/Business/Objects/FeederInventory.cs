using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class was auto-generated on: 7/24/2017 8:08:13 AM
    /// 
    /// <para>
    /// Summary:
    /// FeederInventories refresh the virtual inventory of the Feeders.
    /// </para>
    /// 
    /// 
    /// </summary>
    [Serializable]
    public sealed class FeederInventory : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region XML Data

        /// <summary>
        /// The following is the xml section that defines the Object being used in the client
        ///
        /// <Object name="FeederInventory" version="4" multithreaded="true" error="true" transaction="true"
        ///       supportsFindObject="true" supportsSecurity="false" logLogic="0" logDisp="0" errorResolution="1"
        ///       handleUserException="true" businessObjectType="0" securityObjectType="196" collectionType="Value">
        ///   <Documentation>FeederInventories refresh the virtual inventory of the Feeders.</Documentation>
        ///   <Properties>
        ///     <Property name="FeederInventoryData" version="3" type="m_spFeederInventoryData" stereotype="Auto" 
        ///         typeKeyExpression="" deprecatedFilter="0">
        ///       <CollectionType objectType="FeederInventoryData" type="Value" containment="Auto" association="true" type="Object" />
        ///       <Documentation>FeederInventory data on a feeder level.
        ///             [N,L,M:Business,Logic,Model]
        ///             [F,P,S,G,K,U:Attributes,Persist,PropertyService,SubObject,Keys,UIHint]</Documentation>
        ///     </Property>
        ///   </Properties>
        ///   <CustomHeaderIncludes></CustomHeaderIncludes>
        ///   <CustomClassIncludes></CustomClassIncludes>
        ///   <CustomConstructorCode></CustomConstructorCode>
        ///   <CustomDestructorCode></CustomDestructorCode>
        ///   <LogCategory></LogCategory>
        ///   <Methods>
        ///     <Method name="CreateInventories" executionRight="0">
        ///       <Documentation>Create the inventories for determined Feeder Types.</Documentation>
        ///       <Parameters>
        ///         <Parameter direction="in" type="Identity" array="true" name="identitiesFeederTypes">
        ///           <Annotation>
        ///             <IDataAttribute Type="false" Creator="false" Creating="true" Changing="false" After="false" Obsolete="0" HasObject="true" JobConvert="true" Array="true" NonIData="false" IContainsIData="false" Start="false" End="false">
        ///             </IDataAttribute>
        ///           </Annotation>
        ///         </Parameter>
        ///       </Parameters>
        ///     </Method>
        ///     <Method name="IsFeederTypeInInventory" executionRight="0" return="bool">
        ///       <Documentation>Provide information if an inventory data is already included for a feeder type.</Documentation>
        ///       <Parameters>
        ///         <Parameter direction="in" type="IFeederType" name="ifeederType">
        ///           <Annotation>
        ///             <IDataAttribute Type="false" Creator="false" Creating="true" Changing="false" After="false" Obsolete="0" HasObject="true" JobConvert="true" Array="false" NonIData="false" IContainsIData="false" Start="false" End="false">
        ///             </IDataAttribute>
        ///           </Annotation>
        ///         </Parameter>
        ///       </Parameters>
        ///     </Method>
        ///   </Methods>
        /// </Object>
        /// </summary>
        private ListProxy<FeederInventoryData> _fieldFeederInventoryData;
        #endregion

        #region Methods

        /// <summary>
        /// This method was auto-generated on: 7/24/2017 8:08:23 AM.
        ///
        /// <para>
        /// Summary:
        /// Create the inventories for determined Feeder Types.
        /// </para>
        ///
        /// <para>
        /// Parameters:<para />
        /// <c>identitiesFeederTypes [in, , Identity]:</c>
        /// </para>
        /// </summary>
        public void CreateInventories(Identity[] identitiesFeederTypes)
        {
            // A null array throws here. An empty array still reaches the server as an empty OID
            // array. Duplicates and order are passed on unchanged.
            List<int> oIDsFeederType = new List<int>(identitiesFeederTypes.Length);
            foreach (Identity current in identitiesFeederTypes)
            {
                oIDsFeederType.Add(current.OID);
            }

            // No retry loop here. A channel failure propagates out of the scope and Commit is not
            // reached.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().CreateInventories(OID, ParentId, ServerObjectId, oIDsFeederType.ToArray());
                transactionScope.Commit();
            }
        }

        #endregion

        #region Construction and Deserialization

        /// <summary>
        /// Callback hook from .Net after from deserialization, to allow for correct relationship after a Physical Move
        /// </summary>
        /// <param name="sender">object reference: passed by Net, currently not needed</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // indicate that we are still deserializing, and retrieve the correct instance from TLS
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Always set parent relationship after deserialization also for server objects!!!!
            // This is done in order to ensure correct parent pointer after Physical Move
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent pointers are restored last, after the session instance has been set and any
            // cache entry added.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor that may be used when creating the first instance of this Object and Pool.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederInventory()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory()");
            }
            // Same retry rules as the session constructor: attempts are counted only by the
            // helpers. When they run out, the constructor returns with no data loaded and no
            // exception.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive &&
                       !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceptEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ceptEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException resetEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, resetEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// Constructor that may be used when creating the first instance of this Object and Pool.
        /// </summary>
        public FeederInventory(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory(ProxyArch.Session session)");
            }
            // Each attempt first checks the service state. When the service is not alive and the
            // session is not initializing, ForceCheckAlive is called, and the counter advances
            // only through that helper and HandleCommunicationError, by ref. If
            // MaxNumberOfRetryAttempts is reached, or is zero, the constructor returns without
            // loading any data and without throwing.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive &&
                       !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        // The service is marked alive only after the Create call and LoadData have
                        // both succeeded.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceptEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ceptEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException resetEx)
                {
                    // Communication and socket errors go to the helper, which also updates the
                    // counter, and then the loop tries again. Every other exception is logged and
                    // rethrown below.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, resetEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor used during loading of data from the GetObject calls.
        /// </summary>
        /// <param name="data">The contract data type.</param>
        /// <param name="parent">Object that is the parent of this class.</param>
        /// <param name="session">The session instance this proxy instance belongs to</param>
        internal FeederInventory(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before the data is loaded, so LoadData already sees this parent.
            SetParent(parent, false, true);
            LoadData(data);
            // Add static server objects to parent cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used during loading of data from the GetObject calls.
        /// </summary>
        /// <param name="data">The contract data type.</param>
        /// <param name="parent">Object that is the parent of this class.</param>
        /// <param name="aid">Association to parent</param>
        /// <param name="session">The session instance this proxy instance belongs to</param>
        internal FeederInventory(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while the data loads.
            _aid = aid;

            // Add static server objects to parent cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used in the derived class by the object creator.
        /// </summary>
        /// <param name="parent">Object that is the parent of this class.</param>
        /// <param name="notificationCreate">A general Create notification.</param>
        /// <param name="session">The session instance this proxy instance belongs to</param>
        internal FeederInventory(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederInventory);

            // Update packets are processed before _fieldFeederInventoryData is created below, so
            // at this point the list is still null.
            if (notificationCreate.NotificationUpdate != null)
            {
                //This is here to make sure that we are setting the properties initial values when the notification Create comes with updates. 
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Created with the association id and edit handlers, so later edits made through
            // FeederInventoryData are sent to the server.
            _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
            // Attach events to List Collection fields       
            _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
            _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
            _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
            _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
            _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;

            // Marked loaded without any LoadData call, so the list starts empty.
            IsLoaded = true;

            // Add static server objects to parent cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used during calls from within the OnUpdatedAssoc methods
        /// </summary>
        /// <param name="parent">The new parent object.</param>
        /// <param name="aid">Identifies the association between the parent and this object.</param>
        /// <param name="session">The session instance this proxy instance belongs to</param>
        internal FeederInventory(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FeederInventory);

            _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
            // Attach events to List Collection fields       
            _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
            _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
            _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
            _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
            _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;

            _aid = aid;
            IsLoaded = true;

            // Add static server objects to parent cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Please refer to the documentation for "LoadData".
        /// This function does the same thing, except it accepts
        /// a derived class as a parameter.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory temp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory;
            // Data of any other contract type, and null, are silently ignored, and nothing is
            // loaded.
            if (temp != null)
            {
                LoadData(temp);
            }
        }


        /// <summary>
        /// Load data from the contract.
        /// </summary>
        /// <param name="data">The base contract</param>			
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory data)
        {
            lock (LockObject)
            {
                // data must not be null, because its OID is read here before anything else. A
                // resource object that is already loaded returns right after this log and keeps
                // its current state, so a Reload on such an object leaves it unchanged.
                Logger.DoLog("Loading FeederInventory with OID: {0}", data.OID);

                // only load new if not loaded
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false for the whole load. If any step below throws, it is never
                // set back to true, and the object reads as not loaded afterwards.
                IsLoaded = false;
                // Map negative oids of new objects, if physical move is performed
                if (data.OID < 0)
                {
                    // Only negative OIDs with an entry in MapOids are replaced; a negative OID
                    // without an entry is kept as it is. This writes into the incoming contract
                    // object itself. For example, if MapOids holds -3 → 1042, data.OID becomes
                    // 1042 before SetOid runs.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);

                // If this object is based on another object, then call the 
                // LoadData method in that base class.
                base.LoadData(data);

                // Runs after SetOid, so the cache entry is made under the OID set just above and
                // not under a mapped-away negative value.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                if (_fieldFeederInventoryData == null)
                {
                    // A resource object's list gets no association id and no event handlers. Edits
                    // made on that list are therefore not forwarded to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
                        // Attach events to List Collection fields       
                        _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
                        _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
                        _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
                        _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
                        _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;
                    }

                    // On first load, a null incoming list leaves the new list empty. In the sync
                    // branch below, a null list clears the existing entries instead.
                    if (data.FeederInventoryData != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData dataFeederInventoryData in data.FeederInventoryData)
                        {
                            FeederInventoryData objectFeederInventoryData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, dataFeederInventoryData, _fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
                            _fieldFeederInventoryData.AddInternal(objectFeederInventoryData);
                        }
                    }
                }
                else
                {
                    if (data.FeederInventoryData != null)
                    {
                        // Figure out which objects are new and which are old
                        Dictionary<int, FeederInventoryData> mapIndexesToObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(this._fieldFeederInventoryData, data.FeederInventoryData);

                        // Sync
                        List<FeederInventoryData> syncUpdatedList = new List<FeederInventoryData>(data.FeederInventoryData.Count);
                        // Matching is by position. With three incoming entries and old objects
                        // mapped at indexes 0 and 2, those two are reused and reloaded. Entry 1 is
                        // taken from the pool or created. All three then go to SyncInternal in
                        // incoming order.
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData dataFeederInventoryData in data.FeederInventoryData)
                        {
                            FeederInventoryData newObjectFeederInventoryData = null;

                            // Was there an object at this index before ?
                            if (mapIndexesToObjects.ContainsKey(i))
                            {
                                // Yes, then reuse this object
                                newObjectFeederInventoryData = mapIndexesToObjects[i];
                                // The reused object is overwritten with the data at the same
                                // position, whatever it held before.
                                newObjectFeederInventoryData.LoadData(dataFeederInventoryData);
                            }
                            else
                            {
                                // No, then find the object in the pool
                                newObjectFeederInventoryData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, dataFeederInventoryData, _fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
                            }

                            syncUpdatedList.Add(newObjectFeederInventoryData);

                            ++i;
                        }
                        // The list is synced to exactly the incoming count and order. Entries that
                        // were not reused are not part of syncUpdatedList.
                        _fieldFeederInventoryData.SyncInternal(syncUpdatedList);
                    }
                    else
                    {
                        _fieldFeederInventoryData.ClearInternal();
                    }
                }

                if (IsResourceObject)
                {
                    // Only add to cache if a Resource Object, and not a component in a larger Resource Object (e.g. Notification as part of a NotificationExtension)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // Note that we need to update the Object Type for the Factory. This is
                // because the OID loaded may not be the exact OID asked for in GetObject(OID)
                UpdateObjectType(ObjectType.FeederInventory);


                // The hook runs while IsLoaded is still false and before the object is marked
                // complete.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refreshes an object from the current state on the server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory.Reload()");
            }

            // Same retry rules as the constructors. Exhausted attempts end the method without a
            // reload and without an exception. A loaded resource object still ignores the fresh
            // data because of the early return in LoadData.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive &&
                       !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory tempData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(tempData);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceptEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ceptEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException resetEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, resetEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Collection Methods


        /// <summary>
        /// Every list edit handler always returns -1. None of them retries: a communication failure
        /// propagates, and Commit is skipped.
        /// </summary>
        private int OnFeederInventoryDataAdding(object sender, ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Session membership is checked before anything is sent to the server.
                ValidateObjectSessionInstances(args.Item);
                // Only the OID of the added item is sent. The item must be a FeederInventoryData,
                // or this cast throws.
                GetChannel().FeederInventoryDataAdd(OID, ParentId, ServerObjectId, ((FeederInventoryData)args.Item).OID);
                transactionScope.Commit();
            }

            return result;
        }

        private int OnFeederInventoryDataRemoving(object sender, ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The server receives a position, not an OID. That position is read from the
                // current list while the item is still in it.
                GetChannel().FeederInventoryDataRemove(OID, ParentId, ServerObjectId, this.FeederInventoryData.IndexOf((FeederInventoryData)args.Item));
                transactionScope.Commit();
            }

            return result;
        }

        private int OnFeederInventoryDataClearing(object sender, ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().FeederInventoryDataClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }

            return result;
        }

        private int OnFeederInventoryDataSwapping(object sender, ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are passed on unchanged. Their meaning as positions is left to
                // the list and the service.
                GetChannel().FeederInventoryDataSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return result;
        }

        private int OnFeederInventoryDataMoving(object sender, ListChangeArgs args)
        {
            int result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().FeederInventoryDataMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// This property was auto-generated on: 7/24/2017 8:08:23 AM.
        ///
        /// <summary>
        /// Summary: FeederInventory data on a feeder level. [N,L,M:Business,Logic,Model] [F,P,S,G,K,U:Attributes,Persist,PropertyService,SubObject,Keys,UIHint]
        /// </summary>
        /// </summary>
        [Documentation("IFeederInventoryDataCollection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("FeederInventoryData", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<FeederInventoryData> FeederInventoryData
        {
            get
            {
                return this._fieldFeederInventoryData;
            }
        }

        /// <summary>
        /// This method was auto-generated on: 7/24/2017 8:08:23 AM.
        ///
        /// <para>
        /// Summary:
        /// Provide information if an inventory data is already included for a feeder type.
        /// </para>
        ///
        /// <para>
        /// Parameters:<para />
        /// <c>ifeederType [in, , IFeederType]:</c>
        /// </para><para>
        /// <c>Return [, bool]:</c> Before the call the parameters contain (in options, etc.):<para />
        /// The type of the Return object is: bool<para />
        /// </para>
        /// </summary>
        public bool IsFeederTypeInInventory(IFeederType ifeederType)
        {
            try
            {
                // ifeederType must be an ObjectBase. A null argument or another implementation
                // throws here, and that exception is logged and rethrown by the outer catch.
                int oIDFeederType = ((ObjectBase)ifeederType).OID;
                bool result = false;
                bool retVal = default(bool);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    int retries = 0;
                    // All attempts run inside one transaction scope. Only communication and socket
                    // errors are retried here; any other exception leaves the scope uncommitted
                    // and reaches the outer catch.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                               !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                retVal = GetChannel().IsFeederTypeInInventory(OID, ParentId, ServerObjectId, oIDFeederType);
                                SessionInstance.IsServiceAlive = true;
                                // This is break rather than return, so that result is assigned and
                                // Commit runs after the loop.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ceptEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ceptEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException resetEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, resetEx, SessionInstance);
                        }
                    }
                    // When the attempts run out without an answer, retVal is still false and the
                    // scope still commits. The caller then gets false, the same as for a type that
                    // is not in the inventory.
                    result = retVal;
                    transactionScope.Commit();
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.IsFeederTypeInInventory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region Member Functions

        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory.OnUpdatedAssociation()");
            }

            int nRetries = 0;
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive &&
                       !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                    }
                    else
                    {
                        // The association is reported with _aid as its integer value, so _aid must
                        // be set before this runs.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ceptEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceptEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException resetEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, resetEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Methods used by Factory for Notification

        /// <summary>
        /// This method is called by the factory whenever a Create notification
        /// is received.
        /// </summary>
        /// <param name="notificationCreate">Create notification.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // Process all sub-objects until the create notification is handled or we have gone through the list of sub-objects
            if (aid != AssociationId.FeederInventory_m_spFeederInventoryData)
            {
            }
            else
            {
                // Creates for the FeederInventoryData association are handled by the list alone.
                // Any other association id falls through to the custom hook.
                _fieldFeederInventoryData.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }


        /// <summary>
        /// This method is called whenever it is time to delete a sub-object.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Object ID for the object to remove.</param>

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The custom hook is asked only when the list did not handle the delete.
            if (_fieldFeederInventoryData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Process an update notification
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nPropertyVersion = updatePacket.Version;
                PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;
                // No property is handled here, so every packet is passed on to the custom hook.
                switch (propertyId)
                {
                    default:
                        break;
                }

                // This method is only used in special cases.
                OnCustomProcessUpdateNotification(updatePacket);
            }
        }
        #endregion

        #region Methods used when looking up objects

        /// <summary>
        /// Search for a specific object.
        /// </summary>
        /// <param name="nOid">Object Id to search for.</param>
        public override IObject FindObject(int nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws. In that case returnObject is
                // still null, and the log reports the object as not found.
                if (returnObject != null)
                {
                    Logger.DoLog("FeederInventory[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventory[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }


        /// <summary>
        /// Search for a specific object.
        /// </summary>
        /// <param name="nOid">Object Id to search for.</param>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("FeederInventory[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventory[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }


        /// <summary>
        /// This method is used for querying the database in a hiearchical way and locating all
        /// server objects in the tree.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If the caller is only interested in loaded Objects
        /// then this parameter is set to true. If an Object that is not loaded is found in
        /// the course of the traversal of the tree then the tree will not be traversed
        /// beneath such an Object and Objects that are below it will not be returned.</param>
        /// <param name="nHierarchyLevel"> Indicates the height of the hierarchy tree the current Object is located.</param>
        /// <param name="dictServerObjects">The Map must be sorted on Hierarchy Level in order to make
        /// it easier to process the Objects later in the code. This is the case because child objects may
        /// refer to their parents when they are being initialized.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is the size of the whole dictionary, including entries that were
                // already in it before this call.
                Logger.DoLog("FeederInventory[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// This method returns all of the Non-Server Objects that are contained beneath self and which do
        /// not have their eliminationData property set to true.
        /// </summary>
        /// <param name="childObjects">List of Objects that is being constructed as the
        /// call passes through the tree.</param>
        /// <remarks>
        /// This method is only valid when connected to inside the client and ONLY returns

        /// the un-committed Non-Server Objects that are below this one.
        /// </remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// This method must be passed an Object ID that represents a Server Object. If an Object is found
        /// matching the Server Object Id passed in, then the Object is returned.
        /// </summary>
        /// <param name="nServerObjectId">The Object ID for the sought Server Object</param>
        /// <returns>IObject representing the newly found Server Object (null if not found).</returns>
        /// <remarks><para>When calling this function, it is assumed that self represents
        /// a Server Object which has an Object ID number matching the Parent Object ID
        /// found in all of the subordinate Objects (Server Objects) that can be reached from the
        /// root Server Object passed in. In the case where self is actually the root Server Object, then
        /// it will be the case where the Server Object IDs passed in to this function and the Parent
        /// Object ID will be the same. All traversal of subordinate Objects (Server Objects) is performed
        /// by interrogating the Parent Object ID which was established at the time the subordinate Objects
        /// (Server Objects) were actually created.
        /// </para></remarks>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("FeederInventory[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederInventory[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnObject;
        }


        /// <summary>
        /// This method is used for finding the existence of an ObjectId in all Objects that are contained
        /// in the same hierarchy as the one the client originally asked for.
        /// </summary>
        /// <param name="nOid">The ObjectId to search for.</param>
        /// <remarks>
        /// This method is used to locate if an ObjectId exists anywhere in the hierarchy.
        /// It is normally used before allowing an association to be created.
        /// </remarks>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederInventory[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederInventory[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }
            return returnValue;
        }

        #endregion

        #region Methods used by Rollback

        /// <summary>
        /// Method used to undo changes to an Object.
        /// </summary>
        /// <param name="operation">The passed in operation indicates which property change
        /// this object should undo.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is used. Its value goes through OnCustomUndo
            // and is written back into that entry.
            UndoProperty undo1 = operation[0];
            PropertyId propertyId = undo1.Id;
            object oldValue = undo1.Value;

            switch (propertyId)
            {
                default:
                    break;
            }
            oldValue = OnCustomUndo(propertyId, oldValue);
            undo1.Value = oldValue;
        }
        #endregion

        #region Internal FindObjects et.al.

        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Matching order: this object first, then the entries of the list, then the list's
                // own OID, and finally the custom hook. The first match wins.
                if (OID == nOid)
                {
                    return this;
                }

                IObject returnObject = null;
                // CAS: this object type has collections (non pure server)

                // Call internal find on collections (iterate) process OIDs and nested collections
                if (_fieldFeederInventoryData != null)
                {
                    // A match inside the list is returned before the list itself is compared by
                    // OID.
                    returnObject = ((InternalIObject)_fieldFeederInventoryData).InternalFindObject(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }

                    if (((IObject)_fieldFeederInventoryData).OID == nOid)
                    {
                        return _fieldFeederInventoryData;
                    }
                }

                returnObject = OnInternalFindObject(nOid);

                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnObject = null;
                if (OID == nOid)
                {
                    return this;
                }

                // Call internal find object on child objects
                if (_fieldFeederInventoryData != null)
                {
                    returnObject = ((InternalIObject)_fieldFeederInventoryData).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                    if (((IObject)_fieldFeederInventoryData).OID == nOid)
                    {
                        return _fieldFeederInventoryData;
                    }
                }

                returnObject = OnInternalFindObjectDeep(nOid);

                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Call internal find on collections (iterate) process OIDs and nested collections
                IObject returnObject = null;
                // This object's own OID is not checked here; only the list and the custom hook are
                // searched.
                if (_fieldFeederInventoryData != null)
                {
                    returnObject = ((InternalIObject)_fieldFeederInventoryData).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                returnObject = OnInternalFindServerObject(nServerObjectId);

                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // This object is at a new hierarchy level (because it is a derived (lower) class).
                nHierarchyLevel++;

                // Call internal get server objects on collections (iterate) process OIDs and nested collections
                if (_fieldFeederInventoryData != null)
                {
                    // The level is raised before descending. A list that is a resource object is
                    // not traversed.
                    if (((IObject)_fieldFeederInventoryData).IsResourceObject == false)
                        ((InternalIObject)_fieldFeederInventoryData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Call internals on customer code

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // If we are asking about Sub-Objects, then we are inside the client.
                childObjects.Add(this);

                // Call internal get nonserver objects on collections (iterate) process OIDs and nested collections
                if (_fieldFeederInventoryData != null)
                {
                    // This object has already been added to childObjects. The list is traversed
                    // only when it is neither a resource object nor a named object.
                    if (!((IObject)_fieldFeederInventoryData).IsResourceObject && !((IObject)_fieldFeederInventoryData).IsNamedObject)
                        ((InternalIObject)_fieldFeederInventoryData).InternalGetChildSubObjects(childObjects);
                }

                // Call internals on customer code

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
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

                // Call internal is referenced in hierarchy on child objects
                if (_fieldFeederInventoryData != null)
                {
                    if (((InternalIObject)_fieldFeederInventoryData).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldFeederInventoryData).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Retrieving proxy

        /// <summary>
        /// Use this method to get a proxy for this instance. Can be used perform advanced functions not exposed
        /// by the type itself. The returned proxy is the same proxy that is used by the type. So closing this
        /// proxy will result in failure of the type to invoke subsequent functions. So do not tinker with the
        /// proxy unless you know exactly what you are doing.
        ///</summary>
        /// <returns>Proxy for this type</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Gets a connection to the server
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederInventory GetChannel()
        {
            // The channel is looked up on every call, under the name "IFeederInventory" and this
            // object's session.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederInventory>("IFeederInventory", SessionInstance);
        }

        #endregion
    }
}
