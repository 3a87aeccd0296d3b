using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Panel object describes panel coordinates and component assignment. Panel objects identify a job called a Board on individual panel boundaries.  Panel objects are optionally translated, rotated and mirrored into abs coordinates.  Each Panel object is defined a boundary relative to its 'Panel Origin.'  A Panel contains one or more placement instructions called Placements.
    /// </summary>
    public sealed partial class Panel : NonServerObjectBase, 
        IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Panel collection (child panels).  Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.
        /// </summary>
        [Documentation("Panel collection (child panels). Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.PanelCollection_Token1)]
        [CollectionType("PanelMatrix", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PanelCollection_Token2)]
        public DictionaryProxy<String, PanelMatrix> ChildPanels {
            get { return _fieldChildPanels; }
        }
        
        /// <summary>
        /// This constructor tries to find an empty instance on the server.
        /// </summary>
        /// <param name="session">Session object</param>
        public Panel(Session session) : base(session) {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel()");
            }
            // Counts failed attempts; it only grows through ForceCheckAlive or
            // HandleCommunicationError, so the loop ends after
            // SessionInstance.MaxNumberOfRetryAttempts failures and the constructor then returns
            // without loaded data and without throwing.
            int lNumRetries = 0;
            lock (LockObject) {
                // Each pass either loads the data and returns, or goes round again after a
                // connection helper has updated lNumRetries.
                while (lNumRetries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // if server connection was lost, force re-initialization, so client side session can
                        // be recreated on the server
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lNumRetries);
                            // Skips the load so the next pass starts over with the renewed
                            // liveness state instead of calling into a channel known to be down.
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        
                        // Set only after LoadData succeeds, so a dropped connection leaves the
                        // flag false and the next call goes through the re-initialization path.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exp) {
                        // Connection and socket errors are retried; any other exception is logged
                        // and rethrown at once with no retry.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref lNumRetries, exp, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exp) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref lNumRetries, exp, SessionInstance);
                    }
                    catch (Exception exp) {
                        Logger.DoLog("Panel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Internal constructor. Used to load an existing object into proxy cache.
        /// </summary>
        /// <param name="data">Data for loaded object data.Business.Panel</param>
        /// <param name="parent">Masmept.BusinessObject parent object (needed to resolve most AssociationIDs from mxd, but only in Atg).</param>
        /// <param name="session">Session object</param>
        internal Panel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base(session) {
            // The flags passed to SetParent differ from the constructors that take an association
            // ID, which pass false as the second argument.
            SetParent(parent, true, true);
            LoadData(data);
            // Must follow LoadData, which sets the OID this object is cached under.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Internal constructor. Used to load an existing object into proxy cache.
        /// </summary>
        /// <param name="data">Data for loaded object data.Business.Panel</param>
        /// <param name="parent">Masmept.BusinessObject parent object (needed to resolve most AssociationIDs from mxd, but only in Atg).</param>
        /// <param name="aid">Association ID of parent </param>
        /// <param name="session">Session object</param>
        internal Panel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            // Set after LoadData, so the association ID given here is the one the object keeps.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Internal constructor. Used to create a sub object announced by a server notification.
        /// </summary>
        /// <param name="parent">Parent object</param>
        /// <param name="notificationCreate">Notification describing the created sub object</param>
        /// <param name="session">Session object</param>
        internal Panel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) {
            // This object is announced by the server, so its state comes from the notification and
            // nothing is fetched over the channel.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Panel);
            if (notificationCreate.NotificationUpdate != null) {
                // A create notification may come without property values; in that case the fields
                // keep their defaults.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            var dictKeyAttributes = new List<bool>();
            dictKeyAttributes.Add(false);
            // The collections are built here with change handlers, so local edits to a newly
            // announced object are sent to the server.
            _fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, dictKeyAttributes);
            _fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
            _fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
            _fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
            _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
            // Marked loaded only after the collections exist, so readers never see a loaded object
            // whose collections are null.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Internal constructor. Used to create a new empty sub object.
        /// </summary>
        /// <param name="parent">Parent object</param>
        /// <param name="aid">Association ID of parent </param>
        /// <param name="session">Session object</param>
        internal Panel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Panel);
            var dictKeyAttributes = new List<bool>();
            dictKeyAttributes.Add(false);
            _fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, dictKeyAttributes);
            _fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
            _fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
            _fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
            _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Fetches this object's current state from the server by OID, parent ID and server object
        /// ID and merges it in, using the same retry rules as the session constructor.
        /// </summary>
        public override void Reload() {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Panel.Reload()");
            }
            int lNumRetries = 0;
            lock (LockObject) {
                while (lNumRetries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // if server connection was lost, force re-initialization, so client side session can
                        // be recreated on the server
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lNumRetries);
                            continue;
                        }
                        // Identifies the object by its own OID, its parent and its server object;
                        // all three must already be set, which LoadData and SetParent do.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exp) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref lNumRetries, exp, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exp) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref lNumRetries, exp, SessionInstance);
                    }
                    catch (Exception exp) {
                        Logger.DoLog("Panel.Reload(): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets called when the user tries to add an object to the PanelCollection collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> AddingChangeArgs, containing the new item
        /// and a boolean value, which is set to false if the the change event
        /// shall be canceled.. </param>
        private long OnChildPanelsAdding(object sender, DictionaryChangeArgs args) {
            // The server call returns no new ID, so every change handler returns -1.
            var newOID_Long = -1L;
            // If the server call throws, the scope is disposed without Commit, so the change is
            // not committed.
            using (var ts = new TransactionScope(SessionInstance)) {
                // Checked before the server call, so an item from another session is refused
                // before any request is sent.
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject) {
                    // Only the matrix OID is sent, so the matrix must already exist with a
                    // server-side OID.
                    GetChannel().ChildPanelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)args.Key), new long?(((PanelMatrix)args.Value).OID_Long));
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to remove an object from the PanelCollection collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> RemovingChangeArgs, containing the new item
        /// and a boolean value, which is set to false if the the change event
        /// shall be canceled..</param>
        private long OnChildPanelsRemoving(object sender, DictionaryChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ChildPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)args.Key));
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to clear the PanelCollection collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> EventArgs, containing information about the clear event.</param>
        private long OnChildPanelsClearing(object sender, DictionaryChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ChildPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to add an object to the PolygonPoints collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> AddingChangeArgs, containing the new item
        /// and a boolean value, which is set to false if the the change event
        /// shall be canceled.. </param>
        private long OnPolygonPointsAdding(object sender, ListChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject) {
                    GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, new long?(((PolygonPoint)args.Item).OID_Long));
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to remove an object from the PolygonPoints collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> RemovingChangeArgs, containing the new item
        /// and a boolean value, which is set to false if the the change event
        /// shall be canceled..</param>
        private long OnPolygonPointsRemoving(object sender, ListChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    // The position is read from the local list before the item is removed, so the
                    // server removes by index; this only works while both lists hold the same
                    // order.
                    GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf(((PolygonPoint)args.Item)));
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to clear the PolygonPoints collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> EventArgs, containing information about the clear event.</param>
        private long OnPolygonPointsClearing(object sender, ListChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to swap an object in the PolygonPoints collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> SwappingChangedEventArgs, containing the indexes 
        /// of the objects, which should be swapped.</param>
        private long OnPolygonPointsSwapping(object sender, ListChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    // Value1 and Value2 are the two indexes to swap, sent unchanged.
                    GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Gets called when the user tries to move an object in the PolygonPoints collection.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="args"> ListChangeArgs, containing the source and target indexes 
        /// of the object, which should be moved.</param>
        private long OnPolygonPointsMoving(object sender, ListChangeArgs args) {
            var newOID_Long = -1L;
            using (var ts = new TransactionScope(SessionInstance)) {
                lock (LockObject) {
                    // Value1 is the source index and Value2 the target index.
                    GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOID_Long;
        }
        
        /// <summary>
        /// Internal load data method. Used by CacheManager and sibling constructors.
        /// </summary>
        /// <param name="data">ObjectBase data container.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // Data of any other contract type is ignored without error.
            var d = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel);
            if (d != null) {
                LoadData(d);
            }
            return;
        }
        
        /// <summary>
        /// Internal load data method. Used by CacheManager, sibling constructors or repository Fetch methods etc.
        /// </summary>
        /// <param name="data">Contract data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel data) {
            lock (LockObject) {
                // A resource object that is already loaded is never overwritten by later data.
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading Panel with OID: {0}", data.OID_Long);
                
                // Cleared for the whole load and set again only at the end, so the object counts
                // as not loaded while its fields are half updated.
                IsLoaded = false;
                
                // A negative OID is a temporary client-side ID; if the session has mapped it to a
                // server OID, the mapped value is used so the object is cached under its server
                // OID.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                
                // Registered in the cache before the child objects are built, so lookups made
                // while they are created can find this panel.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                _fieldColor = data.Color;
                // The integers from the contract are cast straight to the enum, with no range
                // check.
                _fieldCoordSys = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)(data.CoordSys_Int));
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldHeight = data.Height;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldCorrectionMethod = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)(data.CorrectionMethod_Int));
                _fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                // First load: the collection is built, and resource objects get no association ID
                // and no change handlers, so their changes are never sent to the server.
                if (_fieldChildPanels == null) {
                    var dictKeyAttributes = new List<bool>();
                    dictKeyAttributes.Add(false);
                    if (IsResourceObject) {
                        _fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, false, dictKeyAttributes);
                    }
                    else {
                        _fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, AssociationId.Panel_m_spChildPanels, false, dictKeyAttributes);
                        _fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
                        _fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
                        _fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
                    }
                    if (data.ChildPanels != null) {
                        foreach (var pair in data.ChildPanels) {
                            String key = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix matrixData = pair.Value;
                            var matrix = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, matrixData, _fieldChildPanels, AssociationId.Panel_m_spChildPanels, false);
                            // AddInternal fills the collection without raising DictionaryAdding,
                            // so loading never sends server calls back.
                            _fieldChildPanels.AddInternal(key, matrix, -1);
                        }
                    }
                }
                else {
                    // Later load: the local dictionary is merged with the server data instead of
                    // being rebuilt, so objects already handed out stay the same instances.
                    if (data.ChildPanels != null) {
                        var changedItems = new Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix>();
                        var oldItemRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, PanelMatrix, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix>(_fieldChildPanels, data.ChildPanels, out changedItems);
                        foreach (var pair in data.ChildPanels) {
                            String key = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix matrixData = pair.Value;
                            var matrix = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, matrixData, _fieldChildPanels, AssociationId.Panel_m_spChildPanels, false);
                            // Keys new to the client are added. An existing key is replaced only
                            // when the helper has listed it for update; otherwise the current
                            // entry stays.
                            if (!_fieldChildPanels.ContainsKey(key)) {
                                _fieldChildPanels.AddInternal(key, matrix, -1);
                            }
                            else {
                                if (changedItems.ContainsKey(key)) {
                                    _fieldChildPanels.RemoveInternal(key);
                                    _fieldChildPanels.AddInternal(key, matrix, -1);
                                }
                            }
                        }
                        // Keys missing from the server data are removed only after all adds and
                        // updates are done.
                        foreach (var pair in oldItemRemoved) {
                            _fieldChildPanels.RemoveInternal(pair.Key);
                        }
                        foreach (var pair in oldItemRemoved) {
                            if (pair.Value != null) {
                                // Removed matrices are attached again to the collection and the
                                // sub-object cache, so their instances can still be found after
                                // they leave the dictionary.
                                pair.Value.SetParent(_fieldChildPanels, false, true);
                                pair.Value.AddToServerObjectSubObjectCache(_fieldChildPanels);
                            }
                        }
                    }
                    else {
                        // Null child panel data from the server means the collection is emptied.
                        _fieldChildPanels.ClearInternal();
                    }

                }
                if (data.FiducialList != null) {
                    // The current fiducial list is updated in place only when both OID and object
                    // type match; otherwise an instance is looked up or created from the cache.
                    if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == data.FiducialList.OID_Long && ((int)(_fieldFiducialList.ObjectType)) == data.FiducialList.ObjectType_Int) {
                        _fieldFiducialList.LoadData(data.FiducialList);
                    }
                    else {
                        _fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.FiducialList, this, AssociationId.Panel_m_spFiducialList, false);
                    }
                }
                else {
                    // Null data from the server clears the reference.
                    _fieldFiducialList = null;
                }
                
                if (_fieldPolygonPoints == null) {
                    if (IsResourceObject) {
                        _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, false, false);
                    }
                    else {
                        _fieldPolygonPoints = new ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.Panel_m_spPolygonPoints, false, false);
                        _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
                        _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
                        _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
                        _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
                        _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
                    }
                    if (data.PolygonPoints != null) {
                        foreach (var pointData in data.PolygonPoints) {
                            var point = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, pointData, _fieldPolygonPoints, AssociationId.Panel_m_spPolygonPoints, false);
                            // An index of -1 appends, so the points keep the server's order.
                            _fieldPolygonPoints.AddInternal(point, -1);
                        }
                    }
                }
                else {
                    if (data.PolygonPoints != null) {
                        // Maps each position in the incoming list to an existing PolygonPoint that
                        // can be reused at that position.
                        var newIndexes = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(_fieldPolygonPoints, data.PolygonPoints);
                        var newList = new List<PolygonPoint>(data.PolygonPoints.Count);
                        var index = 0;
                        foreach (var pointData in data.PolygonPoints) {
                            PolygonPoint point = null;
                            // A reused point gets its data in place; any other position gets an
                            // instance from the cache or a new one.
                            if (newIndexes.ContainsKey(((long)(index)))) {
                                point = (newIndexes[((long)(index))]);
                                point.LoadData(pointData);
                            }
                            else {
                                point = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, pointData, _fieldPolygonPoints, AssociationId.Panel_m_spPolygonPoints, false);
                            }
                            newList.Add(point);
                            index++;
                        }
                        // The whole list is replaced at once so the local order matches the
                        // server, without raising change events.
                        _fieldPolygonPoints.SyncInternal(newList);
                    }
                    else {
                        _fieldPolygonPoints.ClearInternal();
                    }

                }
                if (data.HeightMeasurementPoints != null) {
                    if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == data.HeightMeasurementPoints.OID_Long && ((int)(_fieldHeightMeasurementPoints.ObjectType)) == data.HeightMeasurementPoints.ObjectType_Int) {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    }
                    else {
                        // Height measurement points use the FiducialList type too, but under a
                        // separate association ID.
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.Panel_m_spHeightMeasurementPoints, false);
                    }
                }
                else {
                    _fieldHeightMeasurementPoints = null;
                }
                // Only the placement list ID is kept; the cached object is dropped so it is
                // resolved again from the new ID when next used.
                _fieldPlacementListId.SetOID(data.PlacementList_Long, SessionInstance);
                _fieldPlacementList = null;
                if (IsResourceObject) {
                    // Resource objects are also registered as static entries in the cache.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                UpdateObjectType(ObjectType.Panel);
                OnLoadDataComplete(data);
                // Set last, after OnLoadDataComplete, so handlers run while the object still
                // counts as not loaded.
                IsLoaded = true;
            }
        }
    }
}
