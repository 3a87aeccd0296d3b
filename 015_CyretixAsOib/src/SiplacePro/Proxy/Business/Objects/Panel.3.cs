/*
 * Keeps a client-side Panel in step with the server: it builds the object, fills its fields and
 * child collections from a data contract, and sends later edits of those collections back through
 * the channel. Construction and Reload fetch the data in a retry loop, then hand it to LoadData,
 * which copies scalar fields, maps OIDs, and matches child panels, polygon points, fiducial and
 * height-measurement lists against the objects already held. The collection event handlers make
 * the server calls for adds, removes and clears, each inside a TransactionScope. LockObject guards
 * channel use, and the IsLoaded flag tracks whether a load is done.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    
    using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
    using Domain = Cyretix.As.Oib.SiplacePro.Contracts.Domain;
    using Common = Cyretix.As.Oib.Common;

    using Architecture = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
    
    public sealed partial class Panel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {        
        #region OnDeserialization(s)
        /// <summary>
        /// Runs once the serializer has rebuilt the object graph, so a deserialized Panel joins a
        /// session and its object cache before it is used.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {            
            // The session has to be set first, because the cache registration just below reads
            // _session and would be skipped while it is null.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache here; other deserialized panels
                // are not registered by this callback.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache entry exist.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructor(s)
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Panel() : base()
        {
            using (new Log4NetRuntimeContextScope("Panel()"))
            {
                if (Logger.IsDebugEnabled == true)
                {
                    Logger.DoLog(string.Format("Starting Panel()"));
                }
                // retries is passed by ref to the helper calls below, which advance it. The loop
                // ends on success (break), when retries reaches MaxNumberOfRetryAttempts, or when
                // an unexpected exception is rethrown. If MaxNumberOfRetryAttempts is zero or
                // less, the body never runs and no data is loaded.
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked down and the session is not
                            // initializing, the create call is skipped. ForceCheckAlive gets the
                            // retry counter, and continue goes back to the loop test.
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // The channel's Create returns the new object's data contract, and
                            // LoadData copies it into this instance. The service is marked alive
                            // only once that has worked.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures are handed to the helper with the ref
                            // counter, and the loop then tries again; they are not thrown to the
                            // caller here.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception type is logged and rethrown, so it leaves the
                            // constructor at once with no retry.
                            Logger.DoLog(string.Format("Panel(): Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-retry sequence as the parameterless constructor, but it uses the session
        /// that is passed in rather than the default one, so it works with more than one adapter.
        /// </summary>
        public Panel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("Panel(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled == true)
                {
                    Logger.DoLog(string.Format("Starting Panel()"));
                }
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("Panel(ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps data that already came from the server. The parent is set before LoadData, and the
        /// sub-object cache entry is added after it, once the OID is known. Unlike the overload
        /// below, it passes true as SetParent's second argument and stores no association id.
        /// </summary>
        internal Panel(Contracts::Data.Business.Objects.Panel data, Architecture::Interfaces.IObject parent, Architecture::Objects.Session session) : base(session)
        {   
            SetParent(parent, true, true);
            LoadData(data);     
            AddToServerObjectSubObjectCache(parent);
        }

        internal Panel(Contracts::Data.Business.Objects.Panel data, Architecture::Interfaces.IObject parent, Proxy::Types.AssociationId aid, Architecture::Objects.Session session) : base(session)
        {   
            SetParent(parent, false, true);
            LoadData(data);     
            // The association id is stored after LoadData, so it stays as given.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the panel from a create notification instead of a data contract, so LoadData is
        /// never called. This constructor therefore creates the child-panel dictionary and
        /// polygon-point list itself, with their change handlers, because on other paths that
        /// happens inside LoadData.
        /// </summary>
        internal Panel(Architecture::Interfaces.IObject parent, Contracts::Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture::Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy::Types.ObjectType.Panel);
            if (notificationCreate.NotificationUpdate != null)
            {
                // A create notification may carry initial field values. They are applied before
                // the collections below exist.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            List<bool> listUseSessionInstance = new List<bool>();
            listUseSessionInstance.Add(false);
            // Hooking Adding, Removing and Clearing sends each later local change of the
            // dictionary to the server through the OnChildPanels handlers further down.
            _fieldChildPanels = new Architecture.Collections.DictionaryProxy<string, PanelMatrix>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spChildPanels, false, listUseSessionInstance);
            _fieldChildPanels.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsAdding);
            _fieldChildPanels.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsRemoving);
            _fieldChildPanels.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsClearing);
            // Polygon points get five hooks. Adding and Removing are handled in this part of the
            // class; the Clearing, Swapping and Moving handlers are declared elsewhere in the
            // partial class.
            _fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
            _fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
            _fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
            _fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
            _fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);

            // The panel counts as loaded even though nothing came from a data contract. The next
            // LoadData on a resource object will therefore return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
    
        /// <summary>
        /// Makes an empty panel under a parent for the given association. It sets up the same
        /// collections and hooks as the notification constructor, with no initial values.
        /// </summary>
        internal Panel(Architecture::Interfaces.IObject parent, Proxy::Types.AssociationId aid, Architecture::Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy::Types.ObjectType.Panel);

            List<bool> listUseSessionInstance = new List<bool>();
            listUseSessionInstance.Add(false);
            _fieldChildPanels = new Architecture.Collections.DictionaryProxy<string, PanelMatrix>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spChildPanels, false, listUseSessionInstance);
            _fieldChildPanels.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsAdding);
            _fieldChildPanels.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsRemoving);
            _fieldChildPanels.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsClearing);
            _fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
            _fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
            _fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
            _fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
            _fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
    
        /// <summary>
        /// The base-class hook only passes Panel contracts on. Null or any other data type is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts::Data.Business.Objects.Panel panel = data as Contracts::Data.Business.Objects.Panel;
            if (panel != null) LoadData(panel);
        }
    
        /// <summary>
        /// Copies a data contract into this proxy under LockObject. Collections are built fresh on
        /// first load and merged on later loads, and IsLoaded is false for the whole run.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel data)
        { 
            lock (LockObject)
            {
                // Inheritance
                // Btw: The isLoaded flag is in a very specific state =>
                // Scenario 1): Why to load if oid exists?                
                if (IsLoaded == true && this.IsResourceObject == true)
                {
                    // Resource objects load only once. A second call, including one from Reload,
                    // leaves their fields as they are.
                    return;
                }

                // data is dereferenced here, so a null contract throws before any state changes.
                Logger.DoLog(string.Format("Loading Panel with OID: {0}", data.OID_Long));
                
                // This is to prevent us from reloading the object when 
                // we are loading the data in Proxy because we need the updated OID when calling 
                // the backend and when using the OID hashing on the client.
                IsLoaded = false;

                // Oid map reacts for 'map'-negative oids, adapts them and inserts them to proxy cache.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID that the session has mapped is replaced in the incoming
                    // contract itself, so SetOid and base.LoadData both get the mapped value. For
                    // example, with MapOids holding -5 → 812, data.OID_Long becomes 812. Negative
                    // OIDs that are not in the map pass through unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // Don't forget to set the OID.
                SetOid(data.OID_Long);

                // The OID is set before the base load and before the cache registration below,
                // which is keyed by OID_Long.
                base.LoadData(data);
                 
                // Register to cache. Since session instance is good approach.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);         
                // Scalar fields are copied directly. The *_Int values are cast to enums with no
                // range check, so an integer with no matching member is kept as that raw value.
                _fieldColor = data.Color;
                _fieldCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)data.CoordSys_Int;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldHeight = data.Height;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldCorrectionMethod = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)data.CorrectionMethod_Int;
                _fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                // First load: the dictionary does not exist yet. Resource objects get a dictionary
                // with no association id and no change handlers, so these handlers send none of
                // their edits to the server.
                if (_fieldChildPanels == null)
                {
                    List<bool> listUseSessionInstance = new List<bool>();
                    
                    listUseSessionInstance.Add(false);
                    if (this.IsResourceObject == true)
                    {
                        _fieldChildPanels = new Architecture::Collections.DictionaryProxy<string, PanelMatrix>(this.SessionInstance, (Architecture::Interfaces.IObject)this, false, listUseSessionInstance);
                    }
                    else
                    {
                        _fieldChildPanels = new Architecture::Collections.DictionaryProxy<string, PanelMatrix>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spChildPanels, false, listUseSessionInstance);
                        _fieldChildPanels.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsAdding);
                        _fieldChildPanels.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsRemoving);
                        _fieldChildPanels.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnChildPanelsClearing);
                    }
                    if (data.ChildPanels != null)
                    {
                        foreach (KeyValuePair<string, Contracts::Data.Business.Objects.PanelMatrix> kvp in data.ChildPanels)
                        {
                            string key = kvp.Key;
                            Contracts::Data.Business.Objects.PanelMatrix value = kvp.Value;
                            // Each entry is looked up or created with the dictionary, not the
                            // panel, as its parent. AddInternal adds it to the dictionary with no
                            // change event hooked in.
                            PanelMatrix objValue = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts::Data.Business.Objects.PanelMatrix, PanelMatrix>(this.SessionInstance, value, (Architecture::Interfaces.IObject)this._fieldChildPanels, Proxy::Types.AssociationId.Panel_m_spChildPanels, false);
                            _fieldChildPanels.AddInternal(key, objValue, -1);
                        }
                    }
                }
                else
                {
                    // Later loads merge into the existing dictionary instead of replacing it, so
                    // outside references to the dictionary and to entries that stay remain valid.
                    if (data.ChildPanels != null)
                    {
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix> newDictionary;
                        // The helper returns the local entries to remove and, through the out
                        // parameter, a second dictionary that decides which existing keys get
                        // replaced below.
                        Dictionary<string, PanelMatrix> dictionaryToRemove = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, PanelMatrix, Contracts::Data.Business.Objects.PanelMatrix>(_fieldChildPanels, data.ChildPanels, out newDictionary);
                        
                        // Step1) Loop over loaded data and use OID.
                        foreach (KeyValuePair<string, Contracts::Data.Business.Objects.PanelMatrix> kvp in data.ChildPanels)
                        {
                            string key = kvp.Key;
                            Contracts::Data.Business.Objects.PanelMatrix value = kvp.Value;
                            PanelMatrix objValue = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts::Data.Business.Objects.PanelMatrix, PanelMatrix>(this.SessionInstance, value, (Architecture::Interfaces.IObject)this._fieldChildPanels, Proxy::Types.AssociationId.Panel_m_spChildPanels, false);

                            // For example, with incoming keys A and B, where A is held locally and
                            // listed in newDictionary while B is new: A is removed and added again
                            // with the resolved object, and B is added. Keys that are held locally
                            // but not in newDictionary are left as they are.
                            if (_fieldChildPanels.ContainsKey(key) == false)
                            {
                                _fieldChildPanels.AddInternal(key, objValue, -1);
                            }
                            else
                            {
                                if (newDictionary.ContainsKey(key) == true)
                                {
                                    _fieldChildPanels.RemoveInternal(key);
                                    _fieldChildPanels.AddInternal(key, objValue, -1);
                                    continue;
                                }
                            }
                        }
                        // Step 2) Handle removed objects (by oid).
                        foreach (KeyValuePair<string, PanelMatrix> item in dictionaryToRemove)
                        {
                            // Removal is done after the incoming keys have been processed, using
                            // the list the helper worked out before any changes.
                            _fieldChildPanels.RemoveInternal(item.Key);
                        }

                        foreach (KeyValuePair<string, PanelMatrix> item in dictionaryToRemove)
                        {
							if (item.Value != null)
							{
								// Each removed non-null value is then given the dictionary again
								// as its parent and re-registered in the sub-object cache.
								item.Value.SetParent(this._fieldChildPanels, false, true);
                                item.Value.AddToServerObjectSubObjectCache(this._fieldChildPanels);
							}
							
                        }
                    }
                    else
                    {
                        // A null ChildPanels in the data empties the local dictionary.
                        _fieldChildPanels.ClearInternal();
                    }
                }
                if (data.FiducialList != null)
                {
                    // The current fiducial list is reloaded in place only when both its OID and
                    // its object type match the incoming one; otherwise it is looked up or created
                    // anew. A null list in the data clears the field.
                    if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == data.FiducialList.OID_Long && (int)_fieldFiducialList.ObjectType == data.FiducialList.ObjectType_Int)
                    {
                        _fieldFiducialList.LoadData(data.FiducialList);       
                    }
                    else
                    {
                        _fieldFiducialList = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver
                                                <Contracts::Data.Business.Objects.FiducialList,
                                                FiducialList>
                                                    (this.SessionInstance,
                                                    data.FiducialList, 
                                                    (Architecture::Interfaces.IObject)this, 
                                                    Proxy::Types.AssociationId.Panel_m_spFiducialList, 
                                                    false);  
                    }
                }
                else
                {
                    _fieldFiducialList = null;
                }
                // Polygon points follow the same first-load rule as child panels. Resource objects
                // get a list with no association id and no handlers, other objects get the five
                // list hooks.
                if (_fieldPolygonPoints == null)
                {
                    if (this.IsResourceObject == true)
                    {
                        _fieldPolygonPoints = new Architecture::Collections.ListProxy<PolygonPoint>(this.SessionInstance, (Architecture::Interfaces.IObject)this, false, false);
                    }
                    else
                    {
                        _fieldPolygonPoints = new Architecture::Collections.ListProxy<PolygonPoint>(this.SessionInstance, (Architecture::Interfaces.IObject)this, Proxy::Types.AssociationId.Panel_m_spPolygonPoints, false, false);
                        _fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
                        _fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
                        _fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
                        _fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
                        _fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);
                    }
                    if (data.PolygonPoints != null)
                    {
                        foreach (Contracts::Data.Business.Objects.PolygonPoint item in data.PolygonPoints)
                        {
                            PolygonPoint iItem = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts::Data.Business.Objects.PolygonPoint, PolygonPoint>(this.SessionInstance, item, (Architecture::Interfaces.IObject)_fieldPolygonPoints, Proxy::Types.AssociationId.Panel_m_spPolygonPoints, false);
                            _fieldPolygonPoints.AddInternal(iItem, -1);
                        }
                    }
                }
                else if (data.PolygonPoints != null)
                {
                    // The helper gives local objects keyed by the index they take in the incoming
                    // list. For example, with three incoming points and keys 0 and 2 in the
                    // result, points 0 and 2 reload their existing objects, and point 1 is looked
                    // up or created.
                    Dictionary<long, PolygonPoint> dictNewItems = Architecture::Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts::Data.Business.Objects.PolygonPoint, PolygonPoint>(this._fieldPolygonPoints, data.PolygonPoints);
                    List<PolygonPoint> items = new List<PolygonPoint>(data.PolygonPoints.Count);

                    int i = 0;
                    foreach (Contracts::Data.Business.Objects.PolygonPoint item in data.PolygonPoints)
                    {
                        PolygonPoint iItem;
                        if (dictNewItems.ContainsKey(i))
                        {
                            iItem = dictNewItems[i] as PolygonPoint;
                            iItem.LoadData(item);
                        }
                        else
                        {
                            iItem = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts::Data.Business.Objects.PolygonPoint, PolygonPoint>(this.SessionInstance, item, (Architecture::Interfaces.IObject)_fieldPolygonPoints, Proxy::Types.AssociationId.Panel_m_spPolygonPoints, false);
                        }
                        items.Add(iItem);
                        i++;
                    }
                    // The full ordered list is passed in one call, so the local list ends up in
                    // the incoming order.
                    _fieldPolygonPoints.SyncInternal(items);
                }
                else
                {
                    // A null PolygonPoints in the data empties the list.
                    _fieldPolygonPoints.ClearInternal();
                }
                if (data.HeightMeasurementPoints != null)
                {
                    // Same reuse test as the fiducial list. Height-measurement points are held as
                    // a FiducialList under their own association id.
                    if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long && (int)_fieldHeightMeasurementPoints.ObjectType == data.HeightMeasurementPoints.ObjectType_Int)
                    {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);       
                    }
                    else
                    {
                        _fieldHeightMeasurementPoints = Architecture::Objects.ObjectInstanceHelper.GetOrCreateNonserver
                                                <Contracts::Data.Business.Objects.FiducialList,
                                                FiducialList>
                                                    (this.SessionInstance,
                                                    data.HeightMeasurementPoints, 
                                                    (Architecture::Interfaces.IObject)this, 
                                                    Proxy::Types.AssociationId.Panel_m_spHeightMeasurementPoints, 
                                                    false);  
                    }
                }
                else
                {
                    _fieldHeightMeasurementPoints = null;
                }
                // Only the placement list id is taken from the data. The object reference is
                // dropped, so it cannot point to an object from the previous id.
                this._fieldPlacementListId.SetOID(data.PlacementList_Long, this.SessionInstance);
                _fieldPlacementList = null;

                // Session cache.
                if (IsResourceObject == true)
                {
                    // Resource objects also go into the static cache, on top of the newly-created
                    // registration made earlier.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Proxy::Types.ObjectType.Panel);
                // The completion hook runs before IsLoaded is set back to true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        #endregion
       
        #region Reload
        /// <summary>
        /// Gets this panel's current data by OID, parent id and server object id, using the same
        /// retry loop as the constructors. Because LoadData returns early for resource objects that
        /// are already loaded, a reload does not change their fields.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled == true)
                {
                    Logger.DoLog(string.Format("Starting Panel.Reload()"));
                }
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // The server returns a fresh contract for this object, and LoadData
                            // merges it into the existing collections instead of rebuilding them.
                            Contracts::Data.Business.Objects.Panel data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("Panel.Reload(): Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion
        
#region Collection<>ChangeEvent
        /// <summary>
        /// Sends one dictionary add to the server. Session validation and the channel call happen
        /// inside the transaction scope, and Commit is reached only if neither throws. The return
        /// value is always -1.
        /// </summary>
        private long OnChildPanelsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnChildPanelsAdding"))
            {
                long res = -1;
                using (Architecture.Objects.TransactionScope trans = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // The key must be a string and the value a PanelMatrix, or the casts
                        // throw. Only the child's OID is sent, not its data.
                        GetChannel().ChildPanelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key, ((PanelMatrix)args.Value).OID_Long);
                    } 
                    trans.Commit();
                }
                return res;
            }
        }
        
        /// <summary>
        /// A removal sends only the key, so the value's session is not checked here.
        /// </summary>
        private long OnChildPanelsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnChildPanelsRemoving"))
            {
                long res = -1;
                using (Architecture.Objects.TransactionScope trans = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ChildPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key);
                    } 
                    trans.Commit();
                }
                return res;
            }
        }
        
        /// <summary>
        /// Clearing sends one server call for the whole dictionary, not one call per entry.
        /// </summary>
        private long OnChildPanelsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnChildPanelsClearing"))
            {
                long res = -1;
                using (Architecture.Objects.TransactionScope trans = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ChildPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    } 
                    trans.Commit();
                }
                return res;
            }
        }
        
        /// <summary>
        /// The server gets the point's OID only. Like the dictionary handlers, it checks the item's
        /// session first and returns -1.
        /// </summary>
        private long OnPolygonPointsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsAdding"))
            {
                long res = -1;
                using (Architecture.Objects.TransactionScope trans = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PolygonPoint)args.Item).OID_Long);
                    } 
                    trans.Commit();
                }
                return res;
            }
        }
        
        /// <summary>
        /// The server removes by position. The index is taken from PolygonPoints when the event
        /// fires, so it depends on where the item sits in the list at that moment.
        /// </summary>
        private long OnPolygonPointsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsRemoving"))
            {
                long res = -1;
                using (Architecture.Objects.TransactionScope trans = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The channel call runs under LockObject, as with every other handler
                        // here, and the transaction is committed only after it returns.
                        GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf((PolygonPoint)args.Item));
                    } 
                    trans.Commit();
                }
                return res;
            }
        }
#endregion
    }
}
