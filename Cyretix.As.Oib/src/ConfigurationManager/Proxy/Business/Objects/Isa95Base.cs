/*
 * Holds the client-side state shared by the hierarchy objects (enterprise, site, area, production
 * line, work cell, storage zone, storage unit) and keeps it in step with the configuration
 * service. Property setters and custom-attribute change events call the service through a channel
 * supplied by the subclass, adopt the version the service returns, and push an update record into
 * TransactionCache. Undo later takes such records and restores the old value and version. LoadData
 * fills or reconciles the fields from a service data copy and stores predecessor and successor
 * OIDs. LoadDataPredecessorsSuccessors resolves those OIDs afterwards through the session cache
 * while walking down the child collections.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using IIsa95Base = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IIsa95Base;
using IIsa95BaseService = Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IIsa95Base;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// Abstract COM-visible base for the concrete hierarchy classes. Because GetChildCollection and
    /// LoadDataPredecessorsSuccessors cast this to a subclass chosen by _objectType, ObjectType
    /// must match the runtime type; a mismatch makes those casts throw InvalidCastException.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0A7080AC-8243-4D00-BCD4-2541876F9F4A")]
    [ComDefaultInterface(typeof(IIsa95Base))]
    public abstract class Isa95Base : PersistBase, IIsa95Base
    {
        #region Fields

        /// <summary>
        /// The four string fields start as empty strings, so the getters return a non-null value
        /// before LoadData runs. LoadData may later assign whatever the copy carries.
        /// </summary>
        private string _comment = string.Empty;
        private string _extensionData = string.Empty;
        private string _extensionSchema = string.Empty;
        private string _name = string.Empty;

        /// <summary>
        /// Stays null until LoadData runs with a true base result; that branch creates the proxy
        /// and subscribes the three change handlers.
        /// </summary>
        private DictionaryProxy<string, string> _customAttributes;
        private ObjectType _objectType;
        /// <summary>
        /// Keyed by the OIDs taken from the service copy in LoadData. Only the keys are read, by
        /// LoadDataPredecessorsSuccessors. Both dictionaries are null until LoadData has run.
        /// </summary>
        private Dictionary<int, int> _predecessorsLoaded;
        private Dictionary<int, int> _successorsLoaded;
        /// <summary>
        /// Held weakly so that the element alone does not keep its owning collection alive;
        /// ParentCollection returns null once the target has been collected.
        /// </summary>
        private WeakReference _parentCollection;

        #endregion

        /// <summary>
        /// Internal constructor: instances are only created inside this assembly, and they get
        /// their data through LoadData rather than through constructor arguments.
        /// </summary>
        internal Isa95Base()
        {
        }

        #region Public & Private & Protected

        #region Attributes

        /// <summary>
        /// Gets the parent collection.
        /// </summary>
        /// <value>
        /// The parent collection.
        /// </value>
        public IVector ParentCollection
        {
            // Returns null if no collection was set, if the collection was collected, or if the
            // target is not an IVector.
            get { return _parentCollection?.Target as IVector; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set
            {
                // An unchanged value returns early, so it triggers no service call, no version
                // bump and no undo record.
                if (value == _name)
                    return;

                Logger.DoLog("set_Name() called for {0}[{1}], OldName:{2}, NewName:{3}", _objectType, OID, _name, value);
                // The service call, the local update and the undo record all share one scope. If
                // the channel call throws, scope.Complete is never reached, so _name and Version
                // keep their old values.
                using (TransactionScope scope = TransactionCache.CreateNewScope())
                {
                    int oldOldOid;
                    int newOid;
                    // newOid goes to the service by ref and comes back as the new version;
                    // oldOldOid keeps the pre-call version for the undo record. Example: Version 7
                    // is sent, the service returns 8, SetVersion(8) runs, and the record carries 8
                    // and 7 so that Undo can call SetVersionFromUndo(7).
                    newOid = oldOldOid = Version;
                    string oldName = _name;

                    GetBaseChannel().set_Name(OID, value, ref newOid);

                    // The field is assigned only after the service accepted the change, and the
                    // record is built after SetVersion, so it picks up the new Version.
                    SetVersion(newOid);
                    _name = value;
                    // The record holds the new and old values under PropertyIds.Isa95Base_Name;
                    // the PropertyUpdate branch of Undo matches that id and restores oldName.
                    TransactionCache.AddListUpdate(new PropertyUpdateArgs(new CMVariant(value),
                        new CMVariant(oldName), this, _objectType, PropertyIds.Isa95Base_Name, Version, oldOldOid,
                        ProxyEndpointHelper.CurrentAccountName));
                    scope.Complete();
                }
                Logger.DoLog("set_Name() finished for {0}[{1}]", _objectType, OID);
            }
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>The path.</value>
        public override string Path
        {
            get
            {
                // Computed on every read from the current name and parent chain, so a rename
                // anywhere up the chain shows up at once with nothing cached.
                return BuildPathName();
            }
        }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        /// <value>The comment.</value>
        public string Comment
        {
            get { return _comment; }
            set
            {
                // Same flow as Name: equal values return early, then the service call, SetVersion,
                // the field assignment and the undo record run inside one transaction scope.
                if (value == _comment)
                    return;

                Logger.DoLog("set_Comment() called for {0}[{1}], OldComment:{2}, NewComment:{3}", _objectType, OID, _comment, value);
                using (TransactionScope scope = TransactionCache.CreateNewScope())
                {
                    int oldOldOid;
                    int newOid;
                    newOid = oldOldOid = Version;
                    string oldComment = _comment;

                    IIsa95BaseService channel = GetBaseChannel();
                    // Unlike the other setters, this one calls the service through
                    // EndpointCache.DoReliableCallVoidRefFactory, passing CmIdent, the channel
                    // method and the subclass factory. newOid still comes back by ref for
                    // SetVersion.
                    EndpointCache.DoReliableCallVoidRefFactory<IIsa95BaseService, int, string, int>(CmIdent, channel.set_Comment, OID, value, ref newOid, GetBaseFactory());

                    SetVersion(newOid);
                    _comment = value;
                    TransactionCache.AddListUpdate(new PropertyUpdateArgs(new CMVariant(value),
                        new CMVariant(oldComment), this, _objectType, PropertyIds.Isa95Base_Comment, Version, oldOldOid,
                        ProxyEndpointHelper.CurrentAccountName));
                    scope.Complete();
                }
                Logger.DoLog("set_Comment() finished for {0}[{1}]", _objectType, OID);
            }
        }

        /// <summary>
        /// Gets the custom attributes.
        /// </summary>
        /// <value>The custom attributes.</value>
        public IDictionary<string, string> CustomAttributes
        {
            // Returns null until LoadData has created the proxy.
            get { return _customAttributes; }
        }

        /// <summary>
        /// Exposes the concrete proxy so that callers can reach its Internal methods and events,
        /// which the IDictionary view does not offer.
        /// </summary>
        public DictionaryProxy<string, string> CustomAttributesInternal
        {
            get { return _customAttributes; }
        }

        /// <summary>
        /// Gets or sets the type of the object.
        /// </summary>
        /// <value>The type of the object.</value>
        public ObjectType ObjectType
        {
            get { return _objectType; }
            // Only code inside the assembly can set the type. It must match the runtime subclass
            // because several methods cast on it.
            internal set { _objectType = value; }
        }

        #region IIsa95Base Members
        IMap IIsa95Base.CustomAttributes
        {
            get { return _customAttributes; }
        }

        /// <summary>
        /// The set interface maps to the strongly typed Predecessors proxy. It is null until
        /// LoadData's first branch creates it.
        /// </summary>
        ISet IIsa95Base.Predecessors
        {
            get { return Predecessors; }
        }

        /// <summary>
        /// Predecessors and Successors are kept symmetric: Undo and LoadDataPredecessorsSuccessors
        /// update this set, the opposite set on the other object, and the session cache entries.
        /// </summary>
        public SetProxy<Isa95Base> Predecessors { get; private set; }

        ISet IIsa95Base.Successors
        {
            get { return Successors; }
        }

        public SetProxy<Isa95Base> Successors { get; private set; }
        #endregion



        public string ExtensionData
        {
            get { return _extensionData; }
            set
            {
                // Same flow as Name: equal values return early, otherwise the service, version,
                // field and undo record are updated inside one scope.
                if (value == _extensionData)
                    return;

                Logger.DoLog("set_ExtensionData() called for {0}[{1}], OldComment:{2}, NewComment:{3}", _objectType, OID, _extensionData, value);
                using (TransactionScope scope = TransactionCache.CreateNewScope())
                {
                    int oldOldOid;
                    int newOid;
                    newOid = oldOldOid = Version;
                    string oldEd = _extensionData;

                    GetBaseChannel().set_ExtensionData(OID, value, ref newOid);

                    SetVersion(newOid);
                    _extensionData = value;
                    TransactionCache.AddListUpdate(new PropertyUpdateArgs(new CMVariant(value),
                        new CMVariant(oldEd), this, _objectType, PropertyIds.Isa95Base_ExtensionData, Version, oldOldOid,
                        ProxyEndpointHelper.CurrentAccountName));
                    scope.Complete();
                }
                Logger.DoLog("set_ExtensionData() finished for {0}[{1}]", _objectType, OID);
            }
        }

        public string ExtensionSchema
        {
            get { return _extensionSchema; }
            set
            {
                // Same flow as Name: equal values return early, otherwise the service, version,
                // field and undo record are updated inside one scope.
                if (value == _extensionSchema)
                    return;

                Logger.DoLog("set_ExtensionSchema() called for {0}[{1}], OldComment:{2}, NewComment:{3}", _objectType, OID, _extensionSchema, value);
                using (TransactionScope scope = TransactionCache.CreateNewScope())
                {
                    int oldOldOid;
                    int newOid;
                    newOid = oldOldOid = Version;
                    string oldEs = _extensionSchema;

                    GetBaseChannel().set_ExtensionSchema(OID, value, ref newOid);

                    SetVersion(newOid);
                    _extensionSchema = value;
                    TransactionCache.AddListUpdate(new PropertyUpdateArgs(new CMVariant(value),
                        new CMVariant(oldEs), this, _objectType, PropertyIds.Isa95Base_ExtensionSchema, Version, oldOldOid,
                        ProxyEndpointHelper.CurrentAccountName));
                    scope.Complete();
                }
                Logger.DoLog("set_ExtensionSchema() finished for {0}[{1}]", _objectType, OID);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The outer switch picks the requested child type and the inner switch picks this object's
        /// type, then casts this to get the matching collection. Example: a Site asked for WorkCell
        /// returns Site.WorkCells. An Enterprise asked for Area returns null, because no such
        /// pairing is listed.
        /// </summary>
        public IVector GetChildCollection(ObjectType childObjectType)
        {
            switch (childObjectType)
            {
                case ObjectType.WorkCell:
                    switch (ObjectType)
                    {
                        case ObjectType.WorkCell: return ((WorkCell)this).SubWorkCells;
                        case ObjectType.ProductionLine: return ((ProductionLine)this).WorkCells;
                        case ObjectType.Area: return ((Area)this).WorkCells;
                        case ObjectType.Site: return ((Site)this).WorkCells;
                    }
                    break;
                case ObjectType.ProductionLine:
                    switch (ObjectType)
                    {
                        case ObjectType.Area: return ((Area)this).ProductionLines;
                        case ObjectType.Site: return ((Site)this).ProductionLines;
                    }
                    break;
                case ObjectType.Area:
                    switch (ObjectType)
                    {
                        case ObjectType.Site: return ((Site)this).Areas;
                    }
                    break;
                case ObjectType.Site:
                    switch (ObjectType)
                    {
                        case ObjectType.Enterprise: return ((Enterprise)this).Sites;
                    }
                    break;
                case ObjectType.StorageZone:
                    switch (ObjectType)
                    {
                        case ObjectType.Area: return ((Area)this).StorageZones;
                    }
                    break;
                case ObjectType.StorageUnit:
                    switch (ObjectType)
                    {
                        case ObjectType.StorageZone: return ((StorageZone)this).StorageUnits;
                    }
                    break;
            }
            // Reached for every child and parent pairing not listed above.
            return null;
        }

        /// <summary>
        /// Uses as-casts, so an association id that does not fit this object's runtime type gives
        /// null instead of an exception. Unlisted ids also give null.
        /// </summary>
        public IVector GetChildCollection(AssociationIds associationId)
        {
            switch (associationId)
            {
                case AssociationIds.Enterise_Sites: return (this as Enterprise)?.Sites;
                case AssociationIds.Site_Areas: return (this as Site)?.Areas;
                case AssociationIds.Site_ProductionLines: return (this as Site)?.ProductionLines;
                case AssociationIds.Site_WorkCells: return (this as Site)?.WorkCells;
                case AssociationIds.Area_ProductionLines: return (this as Area)?.ProductionLines;
                case AssociationIds.Area_WorkCells: return (this as Area)?.WorkCells;
                case AssociationIds.Area_StorageZones: return (this as Area)?.StorageZones;
                case AssociationIds.ProductionLine_WorkCells: return (this as ProductionLine)?.WorkCells;
                case AssociationIds.WorkCell_SubWorkCells: return (this as WorkCell)?.SubWorkCells;
                case AssociationIds.StorageZone_StorageUnits: return (this as StorageZone)?.StorageUnits;
            }
            return null;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception while formatting stops further appends; the text built up to that
            // point is returned.
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Comment: {0}, ", Comment);
                sb.AppendFormatSafe("ObjectType: {0}, ", ObjectType);
                sb.AppendFormatSafe("Comment: {0}, ", Comment);
                sb.AppendFormatSafe("ExtensionData: {0}, ", ExtensionData);
                sb.AppendFormatSafe("ExtensionSchema: {0}, ", ExtensionSchema);
                sb.AppendFormatSafe("#CustomAttributes: '{0}', ", _customAttributes.LogCount());
                sb.AppendFormatSafe("#Predecessors: '{0}', ", Predecessors.LogCount());
                sb.AppendFormatSafe("#Successors: '{0}'", Successors.LogCount());
            }
            catch
            {
            }
            return sb.ToString();
        }

        internal abstract string EndpointAddress { get; }

        /// <summary>
        /// Subclasses supply the service channel used by the setters and the custom-attribute
        /// handlers.
        /// </summary>
        internal abstract IIsa95BaseService GetBaseChannel();

        /// <summary>
        /// These five hooks undo changes to the ordered child collections. Undo forwards the list
        /// notifications here from its default branch, and each subclass restores its own
        /// collections.
        /// </summary>
        internal abstract void UndoListAdded(ListAddedArgs addedArgs);

        internal abstract void UndoListClear(ListClearedArgs clearedArgs);

        internal abstract void UndoListMoved(ListMovedArgs movedArgs);

        internal abstract void UndoListRemoved(ListRemovedArgs removedArgs);

        internal abstract void UndoListSwapped(ListSwappedArgs swappedArgs);

        internal void AddCustomAttribute(string key, string value)
        {
            // Goes through the proxy's Internal method. The service calls in this file are made
            // only by the three change handlers.
            _customAttributes.AddInternal(key, value);
        }

        internal string BuildPathName()
        {
            // Builds the path recursively, joining names with ':' from the top ancestor down.
            // Example: Enterprise "E", Site "S", Area "A" gives "E:S:A". The recursion stops at
            // the first parent that is not an Isa95Base.
            string pathName = _name;

            Isa95Base parent = Parent as Isa95Base;
            if (parent != null)
            {
                pathName = parent.BuildPathName() + ":" + pathName;
            }
            return pathName;
        }

        internal Dictionary<CMVariant, CMVariant> ClearCustomAttributes()
        {
            return _customAttributes.ClearInternal();
        }

        /// <summary>
        /// Subclasses supply the factory that the Comment setter passes to the reliable-call
        /// helper.
        /// </summary>
        internal abstract ChannelFactory GetBaseFactory();

        internal bool LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base copy)
        {
            // The result of base.LoadData selects the path. On true, the sets and the attribute
            // proxy are built from scratch and the handlers are subscribed. On false, the existing
            // objects are reconciled, so the true path must have run on this instance first or
            // Predecessors is still null.
            bool result = base.LoadData(copy);

            // The scalar fields are overwritten directly on both paths; they produce no service
            // call and no undo record.
            _comment = copy.Comment;
            _name = copy.Name;
            _extensionData = copy.ExtensionData;
            _extensionSchema = copy.ExtensionSchema;

            if (result)
            {
                Predecessors = new SetProxy<Isa95Base>(this);
                Successors = new SetProxy<Isa95Base>(this);

                _customAttributes = new DictionaryProxy<string, string>(copy.CustomAttributes, this, true);
                // Each subscription here is matched by a removal in the finalizer. Creating a new
                // proxy on another true result would leave the earlier proxy's handlers attached.
                _customAttributes.DictionaryAdding += OnCustomAttributesAdding;
                _customAttributes.DictionaryClearing += OnCustomAttributesClearing;
                _customAttributes.DictionaryRemoving += OnCustomAttributesRemoving;
            }
            else
            {
                // Both sets are emptied. Their contents are rebuilt later from the stored OIDs by
                // LoadDataPredecessorsSuccessors, not here.
                Predecessors.ClearInternal();
                Successors.ClearInternal();

                Dictionary<string, string> itemsToAdd;
                // The helper compares the current attributes with the copy and reports which
                // entries go away and, through itemsToAdd, which keys it lists for addition.
                IDictionary<string, string> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(_customAttributes, copy.CustomAttributes, out itemsToAdd);
                // A key missing locally is added; a key present locally is replaced only when the
                // helper listed it in itemsToAdd; any other key is left alone. Example: local
                // {a:1}, copy {a:1, c:4}: c is absent and gets added, a is untouched.
                foreach (var kvp in copy.CustomAttributes)
                {
                    string key = kvp.Key;
                    string value = kvp.Value;
                    if (!_customAttributes.ContainsKey(key))
                    {
                        // -> new Value -> add new object
                        _customAttributes.AddInternal(key, value);
                    }
                    else if (itemsToAdd.ContainsKey(key))
                    {
                        // -> changed Value -> remove + add
                        _customAttributes.RemoveInternal(key);
                        // The key was removed just before, so this add sees no existing key.
                        _customAttributes.AddInternal(key, value);
                    }
                }
                // Removals run after the copy loop, so an entry reported as removed is deleted
                // last.
                foreach (var kvp in itemsToBeRemoved)
                {
                    _customAttributes.RemoveInternal(kvp.Key);
                }
            }
            // Stored as OIDs only, because the referenced objects may not be in the session cache
            // yet; LoadDataPredecessorsSuccessors resolves them later.
            _successorsLoaded = new Dictionary<int, int>(copy.Successors);
            _predecessorsLoaded = new Dictionary<int, int>(copy.Predecessors);

            return result;
        }

        internal void SetParentCollection(IVector parentCollection)
        {
            // A null collection detaches the element and resets ParentOID to 0.
            _parentCollection = parentCollection != null ? new WeakReference(parentCollection) : null;
            if (parentCollection == null)
            {
                ParentOID = 0;
                return;
            }
            var parent = parentCollection.ParentObject as Isa95Base;
            // ParentOID is assigned only when the collection's owner is an Isa95Base and its OID
            // differs; other owners leave ParentOID unchanged.
            if (parent != null && ParentOID != parent.OID)
            {
                ParentOID = parent.OID;
            }
        }

        /// <summary>
        /// Must run after LoadData, since it iterates the OID dictionaries LoadData stored; before
        /// that they are null and the loop throws. It adds the resolved objects to the sets and
        /// registers them in the session cache, then recurses into the child collections so that
        /// one call on a top object covers its subtree.
        /// </summary>
        internal void LoadDataPredecessorsSuccessors()
        {
            foreach (var id in _successorsLoaded)
            {
                // The cache lookup is called with false. An OID that resolves to null is skipped
                // without error, so such a link stays absent from the set.
                var successor = (Isa95Base)Session.CurrentSession.ObjectCache.GetPersistBase(id.Key, false);
                if (successor != null)
                {
                    Successors.AddInternal(successor);
                    Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, id.Key, AssociationIds.Isa95Base_Successors);
                }
            }
            foreach (var id in _predecessorsLoaded)
            {
                var predecessor = (Isa95Base)Session.CurrentSession.ObjectCache.GetPersistBase(id.Key, false);
                if (predecessor != null)
                {
                    Predecessors.AddInternal(predecessor);
                    Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, id.Key, AssociationIds.Isa95Base_Predecessors);
                }
            }
            // Recursion follows the containment tree: Enterprise to Sites; Site to Areas,
            // ProductionLines and WorkCells; Area to ProductionLines, WorkCells and StorageZones;
            // ProductionLine to WorkCells; WorkCell to SubWorkCells; StorageZone to StorageUnits.
            // StorageUnit ends the walk.
            switch (_objectType)
            {
                case ObjectType.WorkCell:
                    foreach (WorkCell childWorkCell in ((WorkCell)this).SubWorkCells)
                    {
                        childWorkCell.LoadDataPredecessorsSuccessors();
                    }
                    break;
                case ObjectType.ProductionLine:
                    foreach (WorkCell childWorkCell in ((ProductionLine)this).WorkCells)
                    {
                        childWorkCell.LoadDataPredecessorsSuccessors();
                    }
                    break;
                case ObjectType.Area:
                    {
                        var child = ((Area)this);
                        foreach (ProductionLine childProductionLine in child.ProductionLines)
                        {
                            childProductionLine.LoadDataPredecessorsSuccessors();
                        }
                        foreach (WorkCell childWorkCell in child.WorkCells)
                        {
                            childWorkCell.LoadDataPredecessorsSuccessors();
                        }
                        foreach (StorageZone childStorageZone in child.StorageZones)
                        {
                            childStorageZone.LoadDataPredecessorsSuccessors();
                        }
                    }
                    break;
                case ObjectType.Site:
                    {
                        var child = ((Site)this);
                        foreach (Area childArea in child.Areas)
                        {
                            childArea.LoadDataPredecessorsSuccessors();
                        }
                        foreach (ProductionLine childProductionLine in child.ProductionLines)
                        {
                            childProductionLine.LoadDataPredecessorsSuccessors();
                        }
                        foreach (WorkCell childWorkCell in child.WorkCells)
                        {
                            childWorkCell.LoadDataPredecessorsSuccessors();
                        }
                    }
                    break;
                case ObjectType.Enterprise:
                    foreach (Site childSite in ((Enterprise)this).Sites)
                    {
                        childSite.LoadDataPredecessorsSuccessors();
                    }
                    break;
                case ObjectType.StorageZone:
                    foreach (StorageUnit childStorageUnit in ((StorageZone)this).StorageUnits)
                    {
                        childStorageUnit.LoadDataPredecessorsSuccessors();
                    }
                    break;
                case ObjectType.StorageUnit:
                    break;
                default:
                    // Any object type outside the hierarchy listed above throws here, after its
                    // own links have already been added.
                    throw new ArgumentOutOfRangeException();
            }

        }

        internal void RemoveCustomAttribute(string stringValue)
        {
            // Changes the proxy content through its Internal method; nothing in this file records
            // an undo entry for it.
            _customAttributes.RemoveInternal(stringValue);
        }

        internal void SetComment(string stringValue)
        {
            // These Set methods write the field only: no service call, no version change and no
            // undo record, unlike the public setters.
            _comment = stringValue;
        }

        internal void SetExtensionData(string stringValue)
        {
            _extensionData = stringValue;
        }

        internal void SetExtensionSchema(string stringValue)
        {
            _extensionSchema = stringValue;
        }

        internal void SetName(string stringValue)
        {
            _name = stringValue;
        }

        /// <summary>
        /// Reverses one notification record. Association records are matched on association id and
        /// then on their concrete args type. Property records restore the old string and the old
        /// version. Records of any other type are ignored.
        /// </summary>
        internal override void Undo(NotificationBaseArgs args)
        {
            Logger.DoLog("Isa95Base.Undo: " + this);

            if (args.Type == NotificationBaseArgs.ArgsType.AssociationUpdate)
            {
                #region AssociationUpdateArgs

                AssociationUpdateArgs assocUpdateArgs = ((AssociationUpdateArgs)args);

                switch (assocUpdateArgs.AssociationId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        // The three as-casts leave at most one non-null value; if the args are
                        // none of these types, this case does nothing.
                        SetAddedArgs predAdded = assocUpdateArgs as SetAddedArgs;
                        SetClearedArgs predCleared = assocUpdateArgs as SetClearedArgs;
                        SetRemovedArgs predRemoved = assocUpdateArgs as SetRemovedArgs;
                        if (predAdded != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predAdded.GetType(), assocUpdateArgs.AssociationId);
                            var predAddedObject = (Isa95Base)predAdded.Object.ReferenceTypeValue;
                            // Undoing an add takes the link out of both sides, Predecessors here
                            // and Successors on the other object, and out of the cache in both
                            // directions, so the two views stay symmetric.
                            Predecessors.RemoveInternal(predAddedObject);
                            predAddedObject.Successors.RemoveInternal(this);
                            Session.CurrentSession.ObjectCache.RemoveFromSuccessorsPredecessors(this, predAddedObject.OID, AssociationIds.Isa95Base_Predecessors);
                            Session.CurrentSession.ObjectCache.RemoveFromSuccessorsPredecessors(predAddedObject, OID, AssociationIds.Isa95Base_Successors);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        else if (predCleared != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predCleared.GetType(), assocUpdateArgs.AssociationId);
                            // Every object the clear removed is linked again on both sides and in
                            // the cache.
                            foreach (CMVariant predClearedObject in predCleared.DeletedObjects)
                            {
                                var wc = (Isa95Base)predClearedObject.ReferenceTypeValue;
                                Predecessors.AddInternal(wc);
                                wc.Successors.AddInternal(this);
                                Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, wc.OID, AssociationIds.Isa95Base_Predecessors);
                                Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(wc, OID, AssociationIds.Isa95Base_Successors);
                                SetVersionFromUndo(assocUpdateArgs.OldVersion);
                            }
                        }
                        else if (predRemoved != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predRemoved.GetType(), assocUpdateArgs.AssociationId);
                            var wc = (Isa95Base)predRemoved.Object.ReferenceTypeValue;
                            Predecessors.AddInternal(wc);
                            wc.Successors.AddInternal(this);
                            Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, wc.OID, AssociationIds.Isa95Base_Predecessors);
                            Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(wc, OID, AssociationIds.Isa95Base_Successors);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        break;
                    // Mirror of the predecessor case with the roles swapped: Successors here,
                    // Predecessors on the other object.
                    case AssociationIds.Isa95Base_Successors:
                        predAdded = assocUpdateArgs as SetAddedArgs;
                        predCleared = assocUpdateArgs as SetClearedArgs;
                        predRemoved = assocUpdateArgs as SetRemovedArgs;
                        if (predAdded != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predAdded.GetType(), assocUpdateArgs.AssociationId);
                            var predAddedObject = (Isa95Base)predAdded.Object.ReferenceTypeValue;
                            Successors.RemoveInternal(predAddedObject);
                            predAddedObject.Predecessors.RemoveInternal(this);
                            Session.CurrentSession.ObjectCache.RemoveFromSuccessorsPredecessors(this, predAddedObject.OID, AssociationIds.Isa95Base_Successors);
                            Session.CurrentSession.ObjectCache.RemoveFromSuccessorsPredecessors(predAddedObject, OID, AssociationIds.Isa95Base_Predecessors);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        else if (predCleared != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predCleared.GetType(), assocUpdateArgs.AssociationId);
                            foreach (CMVariant predClearedObject in predCleared.DeletedObjects)
                            {
                                var wc = (Isa95Base)predClearedObject.ReferenceTypeValue;
                                Successors.AddInternal(wc);
                                wc.Predecessors.AddInternal(this);
                                Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, wc.OID, AssociationIds.Isa95Base_Successors);
                                Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(wc, OID, AssociationIds.Isa95Base_Predecessors);
                                SetVersionFromUndo(assocUpdateArgs.OldVersion);
                            }
                        }
                        else if (predRemoved != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", predRemoved.GetType(), assocUpdateArgs.AssociationId);
                            var wc = (Isa95Base)predRemoved.Object.ReferenceTypeValue;
                            Successors.AddInternal(wc);
                            wc.Predecessors.AddInternal(this);
                            Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(this, wc.OID, AssociationIds.Isa95Base_Successors);
                            Session.CurrentSession.ObjectCache.AddToSuccessorsPredecessors(wc, OID, AssociationIds.Isa95Base_Predecessors);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        break;

                    // For custom attributes, undoing an add removes the key, undoing a clear
                    // re-adds every saved pair, and undoing a remove re-adds the saved key and
                    // value. All three go through the proxy's Internal methods.
                    case AssociationIds.Isa95Base_CustomAttributes:
                        DictionaryAddedArgs daddedArgs = assocUpdateArgs as DictionaryAddedArgs;
                        DictionaryClearedArgs dclearedArgs = assocUpdateArgs as DictionaryClearedArgs;
                        DictionaryRemovedArgs dremovedArgs = assocUpdateArgs as DictionaryRemovedArgs;
                        if (daddedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", daddedArgs.GetType(), assocUpdateArgs.AssociationId);
                            _customAttributes.RemoveInternal(daddedArgs.Key.StringValue);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        else if (dclearedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", dclearedArgs.GetType(), assocUpdateArgs.AssociationId);
                            foreach (var kvp in dclearedArgs.DeletedObjects)
                            {
                                _customAttributes.AddInternal(kvp.Key.StringValue, kvp.Value.StringValue);
                            }
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        else if (dremovedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", dremovedArgs.GetType(), assocUpdateArgs.AssociationId);
                            _customAttributes.AddInternal(dremovedArgs.Key.StringValue, dremovedArgs.Value.StringValue);
                            SetVersionFromUndo(assocUpdateArgs.OldVersion);
                        }
                        break;

                    default:
                        // All other association ids are list changes on child collections and are
                        // forwarded to the subclass hooks. This class restores no version for
                        // them; any version handling lies in the hooks.
                        ListClearedArgs listClearedArgs = assocUpdateArgs as ListClearedArgs;
                        ListAddedArgs listAddedArgs = assocUpdateArgs as ListAddedArgs;
                        ListMovedArgs listMovedArgs = assocUpdateArgs as ListMovedArgs;
                        ListRemovedArgs listRemovedArgs = assocUpdateArgs as ListRemovedArgs;
                        ListSwappedArgs listSwappedArgs = assocUpdateArgs as ListSwappedArgs;
                        if (listClearedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", listClearedArgs.GetType(), assocUpdateArgs.AssociationId);
                            UndoListClear(listClearedArgs);
                        }
                        else if (listAddedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", listAddedArgs.GetType(), assocUpdateArgs.AssociationId);
                            UndoListAdded(listAddedArgs);
                        }
                        else if (listMovedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", listMovedArgs.GetType(), assocUpdateArgs.AssociationId);
                            UndoListMoved(listMovedArgs);
                        }
                        else if (listRemovedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", listRemovedArgs.GetType(), assocUpdateArgs.AssociationId);
                            UndoListRemoved(listRemovedArgs);
                        }
                        else if (listSwappedArgs != null)
                        {
                            Logger.DoLog("Isa95Base.Undoing {0} from {1}", listSwappedArgs.GetType(), assocUpdateArgs.AssociationId);
                            UndoListSwapped(listSwappedArgs);
                        }
                        break;
                }
                #endregion
            }
            else if (args.Type == NotificationBaseArgs.ArgsType.PropertyUpdate)
            {
                #region PropertyUpdateArgs

                // The cast relies on the PropertyUpdate type tag matching the args object.
                PropertyUpdateArgs propUpArgs = (PropertyUpdateArgs)args;
                Logger.DoLog("Isa95Base.Undoing {0}", propUpArgs.GetType());

                switch (propUpArgs.PID)
                {
                    case PropertyIds.Isa95Base_Name:
                        // Only the local field is restored; no service call is made here.
                        _name = propUpArgs.OldValue.StringValue;
                        break;
                    case PropertyIds.Isa95Base_Comment:
                        _comment = propUpArgs.OldValue.StringValue;
                        break;
                    case PropertyIds.Isa95Base_ExtensionData:
                        _extensionData = propUpArgs.OldValue.StringValue;
                        break;
                    case PropertyIds.Isa95Base_ExtensionSchema:
                        _extensionSchema = propUpArgs.OldValue.StringValue;
                        break;
                    default:
                        // A property id this class does not own throws before the version is
                        // restored.
                        throw new ArgumentOutOfRangeException();
                }
                SetVersionFromUndo(propUpArgs.OldVersion);
                #endregion
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Runs when the proxy raises DictionaryAdding. It sends the entry to the service, adopts
        /// the returned version, and records a DictionaryAddedArgs whose key the custom-attribute
        /// branch of Undo later removes.
        /// </summary>
        void OnCustomAttributesAdding(object sender, DictionaryChangeArgs args)
        {
            int newOid = Version;
            GetBaseChannel().CustomAttributesAdd(OID, (string)args.Key, (string)args.Value, ref newOid);

            SetVersion(newOid);
            TransactionCache.AddListUpdate(new DictionaryAddedArgs(new CMVariant(args.Key),
                new CMVariant(args), this, AssociationIds.Isa95Base_CustomAttributes,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Snapshots the current attributes into the cleared record so that Undo can add every pair
        /// back; that snapshot holds the cleared entries only if the event fires before the proxy
        /// empties itself.
        /// </summary>
        void OnCustomAttributesClearing(object sender, DictionaryChangeArgs args)
        {
            int newOid = Version;
            GetBaseChannel().CustomAttributesClear(OID, ref newOid);

            SetVersion(newOid);
            TransactionCache.AddListUpdate(new DictionaryClearedArgs(this,
                AssociationIds.Isa95Base_CustomAttributes, _customAttributes.ToCMVariantDict(),
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Reads the value before calling the service so that the removed record can restore both
        /// the key and the value. If the key is absent, removedValue stays null.
        /// </summary>
        void OnCustomAttributesRemoving(object sender, DictionaryChangeArgs args)
        {
            int newOid = Version;
            string removedValue;
            _customAttributes.TryGetValue((string)args.Key, out removedValue);
            GetBaseChannel().CustomAttributesRemove(OID, (string)args.Key, ref newOid);

            SetVersion(newOid);
            TransactionCache.AddListUpdate(new DictionaryRemovedArgs(new CMVariant(args.Key),
                new CMVariant(removedValue), this, AssociationIds.Isa95Base_CustomAttributes,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        #endregion

        /// <summary>
        /// Detaches the three handlers from the proxy when this object is finalized; the check
        /// skips objects whose proxy was never created by LoadData.
        /// </summary>
        ~Isa95Base()
        {
            if (_customAttributes != null)
            {
                _customAttributes.DictionaryAdding -= OnCustomAttributesAdding;
                _customAttributes.DictionaryClearing -= OnCustomAttributesClearing;
                _customAttributes.DictionaryRemoving -= OnCustomAttributesRemoving;
            }
        }
        #endregion
    }
}
