using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Net.Sockets;
using System.Net.Security;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using LinearReserveData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one linear reserve held on the remote service. Fields mirror the server's data and
    /// are refilled by LoadData, by update notifications and by IUndo. Every public setter and
    /// service method sends the change to the service first and only then updates the local field,
    /// so a failed call leaves the local value untouched.
    /// </summary>
    [Serializable()]
    public sealed class LinearReserve : NonServerObjectBase, ILinearReserve, IReserve, IObject, IDeserializationCallback, IProxy, IUndo
    {
        private bool _fieldComponentIsFixed;
        private int  _fieldID;
        private int  _fieldCycleTime;
        private double  _fieldOffsetX;
        private int  _fieldHeadWaitTime;
        private double  _fieldOffsetY;
        private FeederOffset _fieldFeederOffset;
        private readonly Coupler _fieldComponentId = new Coupler();
        private Component _fieldComponent;
        private DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
        private IReserveType _fieldReserveType;

        #region Constructors
        /// <summary>
        /// Obsolete, not to be used, will be removed.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearReserve
        (
            int? nID,
            double? dOffsetX,
            double? dOffsetY,
            bool? bComponentIsFixed,
            int? nCycleTime,
            int? nHeadWaitTime
        )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            // Everything below runs inside one session transaction. If no attempt succeeds or an
            // exception is rethrown, scope.Commit is never reached.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retry = 0;

                // Lock separately to insure that the transaction is complete 
                // before other requests are processed
                lock (LockObject)
                {

                    // Retry constructor creation if the channel was found to be faulted.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Service aliveness
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            else
                            {
                                // Create the initial data for the new object.
                                LinearReserveData data = new LinearReserveData();

                                // Only parameters that have a value are copied into the data.
                                // Nulls keep the data contract defaults, so the server sees them
                                // as "not specified".
                                if (nID.HasValue)
                                {
                                    data.ID = nID.Value;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (bComponentIsFixed.HasValue)
                                {
                                    data.ComponentIsFixed = bComponentIsFixed.Value;
                                }
                                if (nCycleTime.HasValue)
                                {
                                    data.CycleTime = nCycleTime.Value;
                                }
                                if (nHeadWaitTime.HasValue)
                                {
                                    data.HeadWaitTime = nHeadWaitTime.Value;
                                }

                                LoadData(GetChannel().CreateWithInitialData(data));
                                // A successful call marks the service as alive again, so later
                                // calls skip the aliveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            // Communication and socket faults are handed to the helper, which
                            // updates retry; the loop then tries again. Every other exception is
                            // logged and rethrown.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                        }
                        catch (SocketException soEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            // This exception is rethrown, so construction fails instead of being
                            // retried.
                            Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // end retry loop
                }
                // The commit is reached even when every retry failed without an exception, so the
                // object may end up without loaded data.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor to create a new object with the supplied initial data in the scope of the given Session.
        /// </summary>
        /// <param name="session">This session will be the scope you wish to create the object, and all sub-objects require low-level communications.</param>
        public LinearReserve
        (
            int? nID,
            double? dOffsetX,
            double? dOffsetY,
            bool? bComponentIsFixed,
            int? nCycleTime,
            int? nHeadWaitTime,
            Session session
        ) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");

            // Same flow as the obsolete constructor above, but run on the session that was passed
            // in.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retry = 0;

                // Lock separately to insure that the transaction is complete 
                // before other requests are processed
                lock (LockObject)
                {

                    // Retry constructor creation if the channel was found to be faulted.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check Service aliveness
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            else
                            {
                                // Create the initial data for the new object.
                                LinearReserveData data = new LinearReserveData();

                                if (nID.HasValue)
                                {
                                    data.ID = nID.Value;
                                }
                                if (dOffsetX.HasValue)
                                {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if (dOffsetY.HasValue)
                                {
                                    data.OffsetY = dOffsetY.Value;
                                }
                                if (bComponentIsFixed.HasValue)
                                {
                                    data.ComponentIsFixed = bComponentIsFixed.Value;
                                }
                                if (nCycleTime.HasValue)
                                {
                                    data.CycleTime = nCycleTime.Value;
                                }
                                if (nHeadWaitTime.HasValue)
                                {
                                    data.HeadWaitTime = nHeadWaitTime.Value;
                                }

                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                        }
                        catch (SocketException soEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // end retry loop
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor to create a new object on the SIPLACE server with default data.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearReserve()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve()");

            // Unlike the constructors that take initial data, this one opens no TransactionScope,
            // so the create call is not part of a session transaction.
            int retry = 0;
            lock (LockObject)
            {
                // Retry constructor creation if the channel was found to be faulted.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check Service aliveness
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                    }
                    catch (SocketException soEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("LinearReserve(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // end retry loop
            }
        }

        /// <summary>
        /// This constructor requires an initialized Session object.  This object creates a new SIPLACE Pro object,
        /// and returns a wrapper to this object.  The created object is restricted in scope to the Session passed in.  See @ProxyArch.Session remarks for more details.
        /// </summary>
        /// <param name="session">This session will be the scope you wish to create the object, and all sub-objects require low-level communications.</param>
        public LinearReserve(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve()");

            int retry = 0;
            lock (LockObject)
            {
                // Retry constructor creation if the channel was found to be faulted.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check Service aliveness
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                    }
                    catch (SocketException soEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("LinearReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // end retry loop
            }
        }

        /// <summary>
        /// Constructor to create an object from existing initial data.  This object is used 
        /// from pageable collections on the proxy side, to create items from the initial data passed from the server.
        /// This constructor is for objects that are components of a collection with AssociationId.Composition.
        /// The parent will not be added to the server's object cache and will be added as a sub object to the parent.
        /// </summary>
        /// <param name="data">This objects initial data.  When a pageable collection is loaded, this data is initialized.</param>
        /// <param name="parent">This objects parent object.  ParentId_Long may us be used, causing a detached instance.  Using the actual parent allows the object hierarchy be built.</param>
        internal LinearReserve(LinearReserveData data, IObject parent, Session session)
            : base(session)
        {
            // The two true flags set this object as an embedded (composition) child. It is placed
            // into the parent's sub-object cache only after its data and OID are loaded.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create an object from existing initial data.  This object is used 
        /// from pageable collections on the proxy side, to create items from the initial data passed from the server.
        /// This constructor is for objects that are components of a collection with AssociationId other than Composition.
        /// The parent will be added to the server's object cache and will be added as a sub object to the parent.
        /// </summary>
        /// <param name="data">This objects initial data.  When a pageable collection is loaded, this data is initialized.</param>
        /// <param name="parent">This objects parent object.  ParentId_Long may us be used, causing a detached instance.  Using the actual parent allows the object hierarchy be built.</param>
        /// <param name="aid">The AssociationId of the association between the parent and the recently created object.</param>
        internal LinearReserve(LinearReserveData data, IObject parent, AssociationId aid,Session session)
            : base(session)
        {
            // This is a non-composition association: the parent is not marked as embedding. The
            // association id is kept for OnUpdatedAssociation.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create objects from a CreateNotification on a collection.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal LinearReserve(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,Session session)
            : base(session, notificationCreate)
        {
            // The parent is set before update packets are applied, so everything those packets
            // resolve can already reach the hierarchy.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.LinearReserve);

            // Update packets in the create notification are applied before the attributes
            // dictionary exists. A packet for that collection therefore does not reach it.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            
            var allTypesInCollection = new List<bool>();
            allTypesInCollection.Add(false);
            // The dictionary is created with its change handlers, so later local edits are
            // forwarded to the service. There is no initial data for it here, so it starts empty.
            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,this, AssociationId.LinearReserve_m_spVerificationAttributes, false, allTypesInCollection);
            _fieldVerificationAttributes.DictionaryAdding +=new DictionaryChangeEvent( OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving +=new DictionaryChangeEvent( OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing +=new DictionaryChangeEvent( OnVerificationAttributesClearing);

            // No data is loaded here. The object counts as loaded only from its notification
            // values and defaults.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor to create objects for a collection when the collection is taken from cache without the initial data. This functionality was added for collection optimization.
        /// </summary>
        internal LinearReserve(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.LinearReserve);

            var allTypesInCollection = new List<bool>();
            allTypesInCollection.Add(false);
            // Built the same way as in the notification constructor, but without any field data.
            // Primitive fields keep their default values until a Reload or an update notification
            // arrives.
            _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,this, AssociationId.LinearReserve_m_spVerificationAttributes, false,allTypesInCollection);
            _fieldVerificationAttributes.DictionaryAdding +=new DictionaryChangeEvent( OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving +=new DictionaryChangeEvent( OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing +=new DictionaryChangeEvent( OnVerificationAttributesClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        #endregion

        #region Business Rule Methods
        private void OnSetOffsetBusinessRuleCheck(
            double dX,
            double dY)
        {
            // The service has already accepted the new offsets at this point, so the local fields
            // are simply set to match.
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;

            // Rollback cannot restore the offset pair field by field. Asking for a reload instead
            // brings back the server's state if the transaction is undone.
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn,
            Component pComponent,
            FeederOffset pFeederOffset,
            bool bIsFixed)
        {
            // The server can change several properties when a component is assigned, so the object
            // is reloaded. The server's return value is then passed back as is.
            BusinessRuleReload();

            return proxyReturn;
        }

        private void OnBusinessRuleCheckSetComponentObject()
        {
            BusinessRuleReload();
        }

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // Deserialized proxies attach to the session that is currently being set up for
            // deserialization. Resource objects are also placed back into its static cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        
        #endregion



        #region Implementation of IDataAccess
        /// <summary>
        /// Loads the data when it is of this object's data type.
        /// </summary>
        /// <param name="data">The data object returned from the service</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is silently ignored.
            LinearReserveData linearReserveData = data as LinearReserveData;
            if (linearReserveData != null)
                LoadData(linearReserveData);
        }

        /// <summary>
        /// Data loading helpers, loads one item from the data object.  Called by the 
        /// C'Tor when creating an item, and called when subsequent data is read from the 
        /// service.
        /// </summary>
        /// <param name="data">The data object returned from the service per the data access agreement establish with the data contract</param>
        internal void LoadData(LinearReserveData data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once. A second LoadData on a loaded resource
                // object returns at once, so shared static instances are never overwritten by
                // later data.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading LinearReserve with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole refill and is set back to true only at the
                // very end. If any step throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID marks an object that was created inside a transaction. When the
                // session already maps that temporary OID to a permanent one, the permanent OID is
                // used, so the proxy and its cache entry are keyed the same way as on the server.
                if (data.OID_Long < 0)
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];


                SetOid(data.OID_Long);

                //Load base object initial data
                base.LoadData(data);
                // The object is registered in the cache right after the base data and the OID are
                // set. Sub-objects created below can then resolve this object as their parent by
                // OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // PRIMITIVES
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldID = data.ID;
                _fieldCycleTime = data.CycleTime;
                _fieldOffsetX = data.OffsetX;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetY = data.OffsetY;

                // OBJECT REFERENCES

                if (data.FeederOffset != null)
                {
                    // The existing FeederOffset instance is refreshed in place only when both its
                    // OID and its object type match the incoming data. References that callers
                    // already hold then stay valid; on any mismatch the instance is looked up or
                    // created again.
                    if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    else
                        // if _fieldFeederOffset is already instantiated and the required object is available in the session it will be used. Otherwise create a new one.
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.LinearReserve_m_spFeederOffset, false);
                }
                else
                    _fieldFeederOffset = null;

                // Only the OID of the component is stored here. Clearing the cached instance makes
                // the Component getter resolve it again from the new OID, so it never returns a
                // component the server no longer links.
                _fieldComponentId.SetOID(data.Component_Long, SessionInstance);
                //Set _fieldComponent to null if its already loaded.  This will force the Proxy to create it when its requested.
                _fieldComponent = null;

                // COLLECTION PROCESSING (Collection data types that are returned along with the base object)
                if (_fieldVerificationAttributes == null)
                {
                    // This field has not been initialized before, create a new collection
        
                    List<bool> allTypesInCollection = new List<bool>();
                    allTypesInCollection.Add(false);
                    // A resource-object dictionary is built without an association id and without
                    // change handlers. Local edits to it are therefore never sent to the service.
                    if (this.IsResourceObject)
                    {                        
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, allTypesInCollection);
                    }
                    else
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance, this, AssociationId.LinearReserve_m_spVerificationAttributes, false, allTypesInCollection);
                        _fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(OnVerificationAttributesAdding);
                        _fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(OnVerificationAttributesRemoving);
                        _fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(OnVerificationAttributesClearing);
                    }
                    // A null attribute map from the server leaves a new dictionary empty. For an
                    // existing dictionary the else branch clears it instead.
                    if(data.VerificationAttributes_Int != null)
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> pair in data.VerificationAttributes_Int)
                        {
                            VerificationAttributeType key = (VerificationAttributeType)pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute item = pair.Value;
                            // ObjectInstanceHelper determines the corrext object type and creates the corresponding .NET object.
                            VerificationAttribute entry = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, item, _fieldVerificationAttributes, AssociationId.LinearReserve_m_spVerificationAttributes, false);
                            _fieldVerificationAttributes.AddInternal(key, entry, -1);

                        }
                }
                else
                {
                    if (data.VerificationAttributes_Int != null)
                    {
                        Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> dataToBeAdded;
                        // Check of which items the key is missing or the item is deleted otherwise.
                        Dictionary<VerificationAttributeType, VerificationAttribute> dataToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<VerificationAttributeType, VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out dataToBeAdded);
                        // The existing dictionary is merged, not rebuilt. Keys that are new get
                        // added, keys whose data changed are removed and added again, and keys
                        // that are unchanged stay as they are. Entries listed in dataToBeRemoved
                        // are dropped after this loop.
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> pair in data.VerificationAttributes_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute item = pair.Value;
                            // ObjectInstanceHelper determines the corrext object type and creates the corresponding .NET object.
                            VerificationAttribute entry = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, item, _fieldVerificationAttributes, AssociationId.LinearReserve_m_spVerificationAttributes, false);
                            if (!_fieldVerificationAttributes.ContainsKey(key))
                                // The item does not exist and can simply be added.
                                _fieldVerificationAttributes.AddInternal(key, entry, -1);
                            else if (dataToBeAdded.ContainsKey(key))
                            {
                                // The item exists but the data changed. So remove it and add it again (at new position).
                                _fieldVerificationAttributes.RemoveInternal(key);
                                _fieldVerificationAttributes.AddInternal(key, entry, -1);
                            }
                            else
                            {
                                bool found = _fieldVerificationAttributes.ContainsKey(key);
                            }
                        }
                        // Removal runs after the add loop, so keys that were re-added above are
                        // not affected. It only drops entries whose key is gone from the server
                        // data.
                        foreach (var pair in dataToBeRemoved)
                        {
                            // Remove all old items which are later replaced by the new data
                            _fieldVerificationAttributes.RemoveInternal(pair.Key);
                        }
                        // Removed entries are given a non-embedding parent again and placed back
                        // in the sub-object cache. Code that still holds a reference to them can
                        // keep resolving them.
                        foreach (var pair in dataToBeRemoved)
                        {
                            // Show up to the proxy that the item is no longer embedded.
                            if (pair.Value != null)
                            {
                                pair.Value.SetParent(_fieldVerificationAttributes, false, true);
                                pair.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else _fieldVerificationAttributes.ClearInternal();
                }

                if (data.ReserveType != null)
                {
                    // Only the three known reserve type kinds are mapped. A ReserveType with any
                    // other object type id leaves _fieldReserveType at its previous value.
                    if(data.ReserveType.ObjectType_Int == (int)ObjectType.LinearReserveType)
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    if(data.ReserveType.ObjectType_Int == (int)ObjectType.TapeFixedReserveType)
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    if(data.ReserveType.ObjectType_Int == (int)ObjectType.TrayReserveType)
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                }
                else
                    _fieldReserveType = null;
                
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                //Set object type
                UpdateObjectType(ObjectType.LinearReserve);

                // The completion hook runs while IsLoaded is still false, before the flag is set
                // back to true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Read a specific object from the service.  The objects data will be repopulated based on the 
        /// current status of the SIPLACE Pro object on the service.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve.Reload()");
            int retry = 0;
            lock (LockObject)
            {
                //Retry the reload if the channel was found to be faulted.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //Check Service aliveness
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        else
                        {
                            // The server identifies the object by OID, parent and server object id
                            // together. The result goes through LoadData, so a loaded resource
                            // object is not refreshed.
                            LinearReserveData returnValue = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(returnValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                    }
                    catch (SocketException soEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("LinearReserve.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }//end retry loop
            }
        }

        /// <summary>
        /// Private method to call through to the Proxy to enact transaction on property VerificationAttributes.
        /// traceable.
        /// </summary>
        private long OnVerificationAttributesAdding(object sender, DictionaryChangeArgs args)
        {

            //Initialize return valueOid
            long boundVariable0 = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                // The attribute must belong to this session. The service is called with its OID,
                // so an object from another session would point at the wrong server object.
                ValidateObjectSessionInstances(args.Value);

                lock (LockObject)
                {
                    GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID_Long);
                }
                scope.Commit();
            }

            return boundVariable0;
        }
        /// <summary>
        /// Private method to call through to the Proxy to process items being removed from the collection.
        /// traceable.
        /// </summary>
        private long OnVerificationAttributesRemoving(object sender, DictionaryChangeArgs args)
        {

            //Initialize return valueOid
            long boundVariable0 = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {

                lock (LockObject)
                {
                    GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                }
                scope.Commit();
            }

            return boundVariable0;
        }
        /// <summary>
        /// Private method to call through to the Proxy to clear the VerificationAttributes collection
        /// traceable.
        /// </summary>
        private long OnVerificationAttributesClearing(object sender, DictionaryChangeArgs args)
        {

            //Initialize return valueOid
            long boundVariable0 = -1;
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {

                lock (LockObject)
                {
                    GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }

            return boundVariable0;
        }

        #endregion

        #region Implementation of Encapsulated Fields

        /// <summary>
        /// Set property value for ComponentIsFixed.
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return _fieldComponentIsFixed;
            }
            set
            {
                // Setting the value it already has does nothing: no service call, no transaction
                // and no rollback entry.
                if (_fieldComponentIsFixed.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    // The service is called first. If it throws, neither the
                                    // rollback entry nor the local field changes.
                                    GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   // The old value is recorded only after the service accepted the
                                   // change, so a rollback restores exactly what was replaced.
                                   RollbackManager.Set(_fieldComponentIsFixed, PropertyId.LinearReserve_ComponentIsFixed, this);
                                    _fieldComponentIsFixed = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Set property value for ID.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ID
        {
            get
            {
                return _fieldID;
            }
            set
            {
                if (_fieldID.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().set_ID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   RollbackManager.Set(_fieldID, PropertyId.LinearReserve_ID, this);
                                    _fieldID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:int ID: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Set property value for CycleTime.
        /// </summary>
        [RangeValue(0,360000)]
        [DefaultValue(0)]
        [Documentation(@"Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return _fieldCycleTime;
            }
            set
            {
                if (_fieldCycleTime.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   RollbackManager.Set(_fieldCycleTime, PropertyId.LinearReserve_CycleTime, this);
                                    _fieldCycleTime = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Set property value for OffsetX.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Equals on double treats NaN as equal to NaN, so setting NaN twice does not call
                // the service a second time.
                if (_fieldOffsetX.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   RollbackManager.Set(_fieldOffsetX, PropertyId.LinearReserve_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Set property value for HeadWaitTime.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }
            set
            {
                if (_fieldHeadWaitTime.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   RollbackManager.Set(_fieldHeadWaitTime, PropertyId.LinearReserve_HeadWaitTime, this);
                                    _fieldHeadWaitTime = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Set property value for OffsetY.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                if (_fieldOffsetY.Equals(value)) return;

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry property set if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                   RollbackManager.Set(_fieldOffsetY, PropertyId.LinearReserve_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }//end retry loop
                    }
                    scope.Commit();
                }
            }
        }
	/// <summary>
        /// Get property value for FeederOffset.
        /// </summary>
        [Documentation(@"Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            get
            {
                return _fieldFeederOffset;
            }
        }
        
        /// <summary>
        /// Get property value for Component.
        /// </summary>
        [Documentation(@"The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [Model(true)]
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [PropertyStereoType(PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                // Resolved lazily from the stored OID and then cached. The result stays null while
                // no component OID is loaded.
                if (_fieldComponent != null)
                    return _fieldComponent;
                if (_fieldComponentId.IsLoaded)
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
 
                return _fieldComponent;
            }
        }
        /// <summary>
        /// Get property value for VerificationAttributes.
        /// </summary>
        [Documentation(@"Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.VerificationAttributeCollection_Token1)]
        [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VerificationAttributeCollection_Token2)]
        public DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            get
            {
                return _fieldVerificationAttributes;
            }
        }

        #endregion

        #region Implementation of EntityProxies (Temporal Singleton Associations)
        /// <summary>
        /// Gets or sets the component object on the service.
        /// </summary>        
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component ComponentObject
        {
            // Each read is a round trip to the service. It does not use the cached Component
            // field.
            get
            {
                //Initialize return value
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component returnValue = null;

                int retry = 0;
                lock (LockObject)
                {
                    //Retry call if the channel was found to be faulted.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //Check aliveness
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            else
                            {
                                //Invoke SIPLACE service through appropriate SIPLACE service class.
                                //This code looks up or creates and then typecasts a server object proxy.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component entity = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                if (entity != null)
                                    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>(SessionInstance, entity);
                                else
                                    returnValue = null;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                        }
                        catch (SocketException soEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end retry loop
                }

                return returnValue;
            }
            set
            {
                // The current component is read from the service first, so an unchanged assignment
                // (including null to null) makes no set call.
                Component oldComponent = ComponentObject;
                if(oldComponent!=null && oldComponent.Equals(value) || oldComponent == null && value==null)
                    return;
                // Session checks happen before the transaction opens. A null value is passed in
                // here as well.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry call if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    // A non-null component is sent by OID reference. Null is sent
                                    // through a separate call that clears the link.
                                    if (value != null)
                                        GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    else
                                        GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end retry loop
                    }
                    scope.Commit();
                }

                // Reloads after commit, because the server's component link changed outside this
                // object's fields. This call also runs when every retry failed without an
                // exception.
                OnBusinessRuleCheckSetComponentObject();
            }
        }

	/// <summary>
        /// Get property value for ReserveType.
        /// </summary>
        [Documentation(@"Obtain the ReserveType object associated with the reserve")]
        [Model(true)]
        public IReserveType ReserveType
        {
            get
            {
                return _fieldReserveType;
            }
        }
        #endregion


        #region Implementation of Service Methods

        /// <summary>
        /// Service method GetOffset. 
        /// This function returns LinearReserve offset items
        /// </summary>
        /// <param name="pdX">Parameter :(out) </param>
        /// <param name="pdY">Parameter :(out) </param>
        public void GetOffset(
            out double pdX,
            out double pdY
        )
        {
            try
            {
                // The out parameters start at 0.0. If every retry fails without an exception, the
                // caller gets 0.0 and 0.0 and no error.
                double out_pdX= 0.0;
                double out_pdY= 0.0;
                pdX=0.0;
                pdY=0.0;

                int retry = 0;
                lock (LockObject)
                {
                    //Retry call if the channel was found to be faulted.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Service methods catch only communication and socket faults inside the
                        // loop. Any other exception goes to the outer catch, which logs it and
                        // rethrows.
                        try
                        {
                            //Check Service aliveness
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            else
                            {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId,out out_pdX,out out_pdY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                        }
                        catch (SocketException soEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                        }
                    } //end retry loop
                }
                pdX = (double)out_pdX;
                pdY = (double)out_pdY;
               
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Service method SetOffset. 
        /// This function sets LinearReserve offset items
        /// </summary>
        /// <param name="dX">Parameter :(in)  </param>
        /// <param name="dY">Parameter :(in)  </param>
        public void SetOffset(
            double dX,
            double dY
        )
        {
            try
            {
                double dX_val=(double)dX;
                double dY_val=(double)dY;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry call if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId,dX_val,dY_val);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                        } //end retry loop
                    }
                    scope.Commit();
                }
               // The local offsets are updated after commit and a reload on rollback is requested.
               // Even when no attempt got through, the local values are still set to dX and dY.
               OnSetOffsetBusinessRuleCheck(dX,dY);
               
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Service method AssignComponentAndOffset. 
        /// This function returns the LinearReserve ReserveType items, matches it with the component, and 
        /// returns an error if no match is found.  pComponent and pFeederOffset are not required parameter fields.
        /// </summary>
        /// <param name="pComponent">Parameter :(in)(Default value=null)</param>
        /// <param name="pFeederOffset">Parameter :(in)(Default value=null)</param>
        /// <param name="bIsFixed">Parameter :(in) Component is fixed</param>
        public bool AssignComponentAndOffset(
            Component pComponent,
            FeederOffset pFeederOffset ,
            bool bIsFixed 
        )
        {
            try
            {
                // A null component or feeder offset is sent as a null OID, which the summary lists
                // as allowed.
                long? pComponent_Oid = pComponent==null?(long?)null: pComponent.OID_Long;
                long? pFeederOffset_Oid = pFeederOffset==null?(long?)null: pFeederOffset.OID_Long;
                bool bIsFixed_val=(bool)bIsFixed;
                // Stays false when every attempt fails without an exception, so false can also
                // mean "no call got through".
                bool bProxyReturnVariable=false;
                bool bReturnVariable=false;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        //Retry call if the channel was found to be faulted.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check Service aliveness
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                else
                                {
                                    bProxyReturnVariable= GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId,pComponent_Oid,pFeederOffset_Oid,bIsFixed_val);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                            }
                            catch (SocketException soEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                            }
                        } //end retry loop
                    }
                    scope.Commit();
                }
               bReturnVariable = OnAssignComponentAndOffsetBusinessRuleCheck(bProxyReturnVariable, pComponent,pFeederOffset,bIsFixed);
                return bReturnVariable;
               
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Service method GetPUPValue. 
        /// This function returns a pickup position value based on the component shape  and track.
        /// If lTrackIncrement=0, the correct track is automatically completed for
        /// the component shape and pickup angle entered.
        /// </summary>
        /// <param name="lStartTrack">Parameter :(in)  </param>
        /// <param name="pComponentShape">Parameter :(in)(Default value=null)</param>
        /// <param name="dPickupAngle">Parameter :(in)  </param>
        public int GetPUPValue(
            int lStartTrack,
            ComponentShape pComponentShape ,
            double dPickupAngle 
        )
        {
            try
            {
                int lStartTrack_val=(int)lStartTrack;
                long? pComponentShape_Oid = pComponentShape==null?(long?)null: pComponentShape.OID_Long;
                double dPickupAngle_val=(double)dPickupAngle;
                // Stays 0 when no attempt reaches the service.
                int returnvalue=0;
                lock (LockObject)
                {
                    int retry = 0;
                    //Retry call if the channel was found to be faulted.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //Check Service aliveness
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            else
                            {
                                returnvalue=GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId,lStartTrack_val,pComponentShape_Oid,dPickupAngle_val);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                        }
                        catch (SocketException soEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                        }
                    } //end retry loop
                }
                return returnvalue;
               
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.GetPUPValue(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion


        /// <summary>
        /// Tells the service that the association id kept in _aid changed. It is only meaningful
        /// for instances built with an association id.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
        
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve.OnUpdatedAssociation()");

            int retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check Service aliveness
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance);
                    }
                    catch (SocketException soEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, soEx, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Logger.DoLog("LinearReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } // end retry loop
            }
        }


        private new Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve>("ILinearReserve", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #region SubObject and process create/delete notification handling methods

       
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {

                case AssociationId.LinearReserve_m_spFeederOffset:

                    // An existing feeder offset that already has an OID is kept. Only a missing
                    // one, or one with OID 0, is replaced by the notified object.
                    if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);

                    break;

                case AssociationId.LinearReserve_m_spVerificationAttributes:

                    // The collection handles its own create notifications. This assumes the
                    // dictionary was already built by a constructor or LoadData.
                    _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Checks the sub-objects in a fixed order: feeder offset, attributes, reserve type,
            // and finally the custom hook. The first match ends the search and returns true.
            if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
                }
                _fieldFeederOffset = null;
                return true;
            }


            // Any OID not found in the feeder offset goes to the dictionary next. That also
            // assumes the dictionary exists.
            if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;



            if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldReserveType);
                }
                _fieldReserveType = null;
                return true;
            } 

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion

        #region Notification Update Processing
        /// <summary>
        /// Called by the notifier to update local data based on 
        /// changes to this object on the SIPLACE Pro server
        /// </summary>
        /// <param name="notificationUpdate">
        /// The notificationUpdate will contain a collection of 
        /// NotificationUpdatePacket objects which encapsulate 
        /// the propertyId of a property which changed and the 
        /// new value of this property
        /// </param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries a version. SetVersionAndUpdate uses it together with the
                // property id when applying the new value.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.LinearReserve_ComponentIsFixed: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_ComponentIsFixed, version, ref _fieldComponentIsFixed, (bool)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_ID: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_ID, version, ref _fieldID, (int)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_CycleTime: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_CycleTime, version, ref _fieldCycleTime, (int)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_OffsetX: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_HeadWaitTime: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_HeadWaitTime, version, ref _fieldHeadWaitTime, (int)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_OffsetY: // Set
                        SetVersionAndUpdate(PropertyId.LinearReserve_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_FeederOffset:                        
                        // Replaces the whole feeder offset reference with the notified object.
                        SetVersionAndUpdate(PropertyId.LinearReserve_FeederOffset, version, ref  _fieldFeederOffset, (FeederOffset)packet.NewValue);
                        break;
                    case PropertyId.LinearReserve_ComponentRef:
                        // For the component only the OID arrives. The helper updates the OID
                        // holder and the cached instance together, so the next read resolves the
                        // new component.
                        SetVersionAndUpdateReference(PropertyId.LinearReserve_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (long)packet.NewValue);
                        break;
                    // Unknown property ids are passed to the custom hook and are not ignored.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Implementation Architecture IProxy

        /// <summary>
        /// This method can be used when looking up specific objects in a collection or group of 
        /// collections by Oid.  If the Proxy object being searched is the correct object then it
        /// will return a reference to itself.  If it does not find an object with the specified 
        /// Oid then it will delegate the FindObject call to its children objects.  If the object
        /// cannot be found or the current object does not have children then it will return null.
        /// <br></br><br></br>
        /// If an object is found then it will be returned as an IProxy and cast to the correct child object
        /// </summary>
        /// <param name="nOid">The Oid of the Object that is being searched for</param>
        /// <returns>Returns an IProxy object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
        {
			return this.FindObject((long)nOid);
        }

		public override IObject FindObject(long nOid)

        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
				returnValue = InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null) Logger.DoLog("LinearReserve[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                else Logger.DoLog("LinearReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return returnValue;
        }
        /// <summary>
        /// Recursively locates requested ILDataProxy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
        {
			return this.FindObjectDeep((long)nOid);
        }

		public override IObject FindObjectDeep(long nOid)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
				returnValue = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null) Logger.DoLog("LinearReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                else Logger.DoLog("LinearReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return returnValue;
        }


        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
                                                   int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so the finally below can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {

                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method can be used when looking up specific objects in a collection or group of 
        /// collections by Server Object Id. If the Proxy object being searched is the correct object then it
        /// will return a reference to itself.  If it does not find an object with the specified 
        /// Oid then it will delegate the FindServerObject call to its children objects.  If the object
        /// cannot be found or the current object does not have children then it will return null.<br></br>
        /// <br></br>
        /// If an object is found then it will be returned as an IProxy and cast to the correct child object.<br></br>
        /// </summary>
        /// <param name="nServerObjectId">The Oid of the Object that is being searched for</param>
        /// <returns>Returns an IProxy object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
        {
			return this.FindServerObject((long)nServerObjectId);
        }
		public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
				returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null) Logger.DoLog("LinearReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                else Logger.DoLog("LinearReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return returnValue;
        }
        /// <summary>
        /// This method is used to determine if the object passed in by oid is referenced in the 
        /// current object hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
			return this.IsReferencedInHierarchy((long)nOid);
        }

		public override bool IsReferencedInHierarchy(long nOid)
        {
            bool returnValue = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting LinearReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }
        #endregion
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. The current value is swapped
            // into boundVariable0 so the operation could be replayed; the swap does not call the
            // service.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;

            switch (id)
            {

                case PropertyId.LinearReserve_ComponentIsFixed:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentIsFixed.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldComponentIsFixed = _fieldComponentIsFixed;
                    // The stored value is cast with the field's own type. It must therefore hold a
                    // boxed value of exactly that type, or the unboxing throws.
                    _fieldComponentIsFixed = (bool)value;
                    value = fieldComponentIsFixed;
                    break;

                case PropertyId.LinearReserve_ID:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldID.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldID = _fieldID;
                    _fieldID = (int)value;
                    value = fieldID;
                    break;

                case PropertyId.LinearReserve_CycleTime:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldCycleTime.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldCycleTime = _fieldCycleTime;
                    _fieldCycleTime = (int)value;
                    value = fieldCycleTime;
                    break;

                case PropertyId.LinearReserve_OffsetX:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = fieldOffsetX;
                    break;

                case PropertyId.LinearReserve_HeadWaitTime:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldHeadWaitTime.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldHeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)value;
                    value = fieldHeadWaitTime;
                    break;

                case PropertyId.LinearReserve_OffsetY:

                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");

                    object fieldOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = fieldOffsetY;
                    break;

                default:

                    value = this.OnCustomUndo(id, value);

                    break;
            }
        }
        #region Support methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
        {
			return this.InternalFindObject((long)nOid);
        }

		public override IObject InternalFindObject(long nOid)
        {
            IObject returnValue;

            try
            {
                // Search order is this object, the feeder offset, the attributes, the reserve type
                // and finally the custom hook. The component is not searched here, unlike in the
                // deep search.
                if (OID_Long == nOid)
                    return this;

                IObject temp = null;
                if (_fieldFeederOffset != null)
                {
                    // _fieldFeederOffset is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldFeederOffset.OID_Long == nOid)
                        return _fieldFeederOffset;
                    temp = ((InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
                    // InternalFindObject may find an object in a deeper level of the hierarchy.
                    if (temp != null)
                        return temp;
                }

                if (_fieldVerificationAttributes != null)
                {
                    // _fieldVerificationAttributes is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                        return _fieldVerificationAttributes;
                    temp = ((InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
                    // InternalFindObject may find an object in a deeper level of the hierarchy.
                    if (temp != null)
                        return temp;
                }

                if (_fieldReserveType != null)
                {
                    // _fieldReserveType is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldReserveType.OID_Long == nOid)
                        return _fieldReserveType;
                    temp = ((InternalIObject)_fieldReserveType).InternalFindObject(nOid);
                    // InternalFindObject may find an object in a deeper level of the hierarchy.
                    if (temp != null)
                        return temp;
                }
                temp = OnInternalFindObject(nOid);
                returnValue = temp;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return returnValue;
        }
        /// <summary>
        /// InternalFindObjectDeep is used to recursively find an underlying child proxy object.
        /// Even if it references an object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
			return this.InternalFindObjectDeep((long)nOid);
        }

		public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject returnValue = null;

                // First Check to see if whether THIS object instance is the one we are looking for.
                if (OID_Long == nOid)
                    return this;


                if (_fieldFeederOffset != null)
                {
                    // _fieldFeederOffset is client side only object without Oid
                    //or server side object without Oid

                    if (_fieldFeederOffset.OID_Long == nOid)
                        return _fieldFeederOffset;
                    returnValue = ((InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
                    // InternalFindObject may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                // The deep search resolves the coupled component if needed, so a search can create
                // the component proxy as a side effect.
                if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                if (_fieldComponent != null)
                {
                    // _fieldComponent is client side only object without Oid
                    //or server side object without Oid

                    if (_fieldComponent.OID_Long == nOid)
                        return _fieldComponent;
                    returnValue = ((InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
                    // InternalFindObjectDeep may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldVerificationAttributes != null)
                {
                    // _fieldVerificationAttributes is client side only object without Oid
                    //or server side object without Oid

                    if (_fieldVerificationAttributes.OID_Long == nOid)
                        return _fieldVerificationAttributes;
                    returnValue = ((InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
                    // InternalFindObjectDeep may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldReserveType != null)
                {
                    // _fieldReserveType is client side only object without Oid
                    //or server side object without Oid

                    if (_fieldReserveType.OID_Long == nOid)
                        return _fieldReserveType;
                    returnValue = ((InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);
                    // InternalFindObjectDeep may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                returnValue = OnInternalFindObjectDeep(nOid);
                return returnValue;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Recursively locates requested ILServerObject
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			return this.InternalFindServerObject((long)nServerObjectId);
        }

		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject returnValue = null;

                if (_fieldFeederOffset != null)
                {
                    // _fieldFeederOffset is client side only object without Oid
                    //or server side object without Oid
                    returnValue = ((InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
                    // InternalFindServerObject may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                // Use the coupled component if its server Id matches.
                if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
                {
                    if (_fieldComponent == null)
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    // _fieldComponent is client side only object with Oid or server side object
                    return _fieldComponent;
                }
                if (_fieldVerificationAttributes != null)
                {
                    // _fieldVerificationAttributes is client side only object without Oid
                    //or server side object without Oid
                    returnValue = ((InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
                    // InternalFindServerObject may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                if (_fieldReserveType != null)
                {
                    // _fieldReserveType is client side only object without Oid
                    //or server side object without Oid
                    returnValue = ((InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);
                    // InternalFindServerObject may find an object in a deeper level of the hierarchy.
                    if (returnValue != null)
                        return returnValue;
                }
                returnValue = OnInternalFindServerObject(nServerObjectId);

                return returnValue;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are recorded one level below the level passed in by the caller.
                nHierarchyLevel++;
                if (_fieldFeederOffset != null && (!_fieldFeederOffset.IsResourceObject)) 
                {
                    ((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                // With bOnlyIncludeLoaded set, a component that has not been resolved yet is
                // skipped instead of being created.
                if (!bOnlyIncludeLoaded)
                    if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                if (_fieldComponent != null && _fieldComponent.IsServerObject)
                {
                    // A component that is already listed keeps its first level. Its children are
                    // still visited, since they can add entries.
                    if (!dictServerObjects.ContainsKey(_fieldComponent))
                    {
                        dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldVerificationAttributes != null && (!_fieldVerificationAttributes.IsResourceObject)) 
                {
                    ((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                if (_fieldReserveType != null && (!_fieldReserveType.IsResourceObject)) 
                {
                    ((InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its embedded children. Named and resource children
                // are not added, because they are collected through their own owners.
                childObjects.Add(this);
                if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
                {
                    ((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
                {
                    ((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
                {
                    ((InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// The IsReferencedInHierarchy method is to be used to determine
        /// if an object is referenced in the current object hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;
                if (_fieldFeederOffset != null)
                {
                    // _fieldFeederOffset is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldFeederOffset.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Only a component that was already resolved is checked. An OID that is only held
                // in the coupler is not found here.
                if (_fieldComponent != null)
                {
                    // _fieldComponent is client side only object with Oid or server side object
                    if (_fieldComponent.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldVerificationAttributes != null)
                {
                    // _fieldVerificationAttributes is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldReserveType != null)
                {
                    // _fieldReserveType is client side only object without Oid
                    //or server side object without Oid
                    if (_fieldReserveType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("LinearReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
