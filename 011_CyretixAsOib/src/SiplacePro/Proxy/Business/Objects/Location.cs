namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The Location entity is a read only class.
    /// A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)
    /// </summary>
    /// <CreationDate>6/10/2009 10:27:01 AM</CreationDate>
    [global::System.Serializable]
    public sealed class Location : 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, 
        global::System.Runtime.Serialization.IDeserializationCallback, 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Member Variables
        
        
        /// <summary>
        /// Until a load runs, these fields hold the same defaults the DefaultValue attributes on
        /// the matching properties declare.
        /// </summary>
        private int _fieldMCLocationID = 0;
        
        private int _fieldSubID = 0;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location _fieldLocationType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location.FrontLeft;
        
        private bool _fieldSupportsTableDeconfiguration = false;
        
        /// <summary>
        /// Read only.  A list of offset information from the origin of a station type to the origin of a table type in a specified Location.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticTable> _fieldStaticTables;
        
        /// <summary>
        /// Read only.  Link to a list of StaticCamera objects, which contain information about the position of a camera.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera> _fieldStaticCameras;
        
        /// <summary>
        /// Read only.  Link to a list of StaticNozzleChangers, which contain information about the position of a nozzle changer.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger> _fieldStaticNozzleChangers;
        
        /// <summary>
        /// Read only.  Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead> _fieldStaticAttachableHeads;
        
        /// <summary>
        /// Read only.  Link to a list of 2nd row StaticNozzleChangers per Location.
        /// </summary>
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Link to a list of 2nd row StaticNozzleChangers per Location.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger> StaticNozzleChangers2
        {
            // The setter is private, and only OnLoadData assigns it.
            get;
            private set;
        }
        #endregion // Member Variables
        #region Generated Code

        #region Protected Event Methods

        /// <summary>
        /// Activate Data
        /// </summary>
        /// <param name="dataObjectBase">Data Object Base</param>
        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
			// This is a direct cast, so data of any other type throws InvalidCastException.
			// LoadDataFromBase instead ignores such data.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location data = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location)dataObjectBase;
			
			// StaticNozzleChangers2 is rebuilt here, not in LoadData, and is null until this hook
			// runs. Null data gives an empty list.
			this.StaticNozzleChangers2 =  new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger>(this.SessionInstance, this, false, false);
			if (data.StaticNozzleChangers2 != null)
			{
				foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger child in data.StaticNozzleChangers2)
				{
					// As with the other lists, children are got-or-created through the session,
					// with the new list as their owner.
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger>(this.SessionInstance, child, this.StaticNozzleChangers2);
					this.StaticNozzleChangers2.AddInternal(childObject, -1);
				}
			}
			
		}
        
        #endregion // Protected Event Methods
        
        #region Protected Helper Methods

        #endregion // Protected Helper Methods

        /// <summary>
        /// Restores the session, the object cache entry and the parents after deserialization.
        /// </summary>
        /// <param name="sender">Not used</param>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is restored first because the cache step below reads _session.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the session cache. This is the same
            // registration LoadData makes.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parents are restored last, after the object is back in the cache.
            this.SetParentsAfterDeserialization();
        }

        #region Constructor(s)

        internal Location() :
            base()
        {
        }
        
        internal Location(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
			// In every constructor the parent is set before anything is loaded.
			this.SetParent(parent
				, false
				, true);
            // LoadData runs before the sub-object cache registration, so the OID and any MapOids
            // translation are already in place when the object is registered.
            LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        
        /// <summary>
        /// This constructor takes no data and only marks the object as loaded. IsLoaded on its own
        /// does not block a later LoadData, because the guard there also needs the resource flag.
        /// The lists stay null until such a load.
        /// </summary>
        internal Location(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
			this.SetParent(parent
				, false
				, true);
            // Here the association id is set before the registration. In the constructor below it
            // is set only after LoadData, so it is not yet set while the data is loading.
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        internal Location(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
			this.SetParent(parent
				, false
				, true);
            LoadData(data);
            // The association id is assigned after LoadData has run.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion // Constructor(s)

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type makes this method do nothing, with no error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location castedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }
        
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location data)
        {
            lock (LockObject)
            {
                {
                    // This logs before the guard, so skipped loads are logged too. A null data
                    // argument throws here.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Location with OID: {0}", data.OID);

                    // Once a load has finished and the object is marked as a resource object,
                    // every later call returns here and leaves the fields and lists as they are.
                    // The check sits inside the lock, so two threads loading the same proxy cannot
                    // both get past it.
                    if (IsLoaded && IsResourceObject)
                        return;
					
					// IsLoaded stays false until the last step succeeds. If any step below throws,
					// the flag stays false and the next LoadData call runs the whole load again.
					this.IsLoaded = false;
					
                    #region Set oid and handle MapOids
                    // A negative OID is translated through the session's MapOids table before it
                    // is used. For example, if MapOids maps -5 to 1200, both the proxy and the
                    // incoming data object end up with OID 1200. Non-negative ids, and negative
                    // ids with no entry in the table, are kept unchanged.
                    if (data.OID < 0)
                    {
                        if (SessionInstance.MapOids.ContainsKey(data.OID))
                        {
                            // This overwrites the OID on the caller's data object as well as the
                            // id this proxy takes.
                            data.OID = SessionInstance.MapOids[data.OID];
                        }
                    }

                    // The OID must be final before the cache registration below, because that
                    // registration uses this.OID as its key.
                    SetOid(data.OID);
                    #endregion
					
					#region Load required data
					this._fieldMCLocationID = data.MCLocationID;
					this._fieldSubID = data.SubID;
					// This is a plain integer-to-enum cast with no range check, so a number
					// outside the enum is stored as it is.
					this._fieldLocationType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location)data.LocationType_Int;
					this._fieldSupportsTableDeconfiguration = data.SupportsTableDeconfiguration;
					#endregion
                    
                    #region Load optional data
                    base.LoadData(data);
                    #endregion

                    // This flag and the cache registration together make the guard at the top of
                    // this method skip any later load.
                    SetAsResourceObject();

                    // The location is put in the session cache before any child proxy is created,
                    // so it is already there while the children are built.
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
	

					#region StaticTables - Create and populate sub-object(s) in the sub-database
					// Each list is created anew on every load that gets past the guard. A null
					// list in the data gives an empty list, never a null property.
					this._fieldStaticTables =  new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticTable>(this.SessionInstance, this, false, false);
					if (data.StaticTables != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable child in data.StaticTables)
						{
							// Children come from the session through get-or-create, so a child
							// with an id the session already holds may be reused instead of built
							// again.
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticTable childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticTable>(this.SessionInstance, child, this._fieldStaticTables);
							this._fieldStaticTables.AddInternal(childObject, -1);
						}
					}
					#endregion
					#region StaticCameras - Create and populate sub-object(s) in the sub-database
					this._fieldStaticCameras =  new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera>(this.SessionInstance, this, false, false);
					if (data.StaticCameras != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera child in data.StaticCameras)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera>(this.SessionInstance, child, this._fieldStaticCameras);
							this._fieldStaticCameras.AddInternal(childObject, -1);
						}
					}
					#endregion
					#region StaticNozzleChangers - Create and populate sub-object(s) in the sub-database
					this._fieldStaticNozzleChangers =  new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger>(this.SessionInstance, this, false, false);
					if (data.StaticNozzleChangers != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger child in data.StaticNozzleChangers)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger>(this.SessionInstance, child, this._fieldStaticNozzleChangers);
							this._fieldStaticNozzleChangers.AddInternal(childObject, -1);
						}
					}
					#endregion
					#region StaticAttachableHeads - Create and populate sub-object(s) in the sub-database
					this._fieldStaticAttachableHeads =  new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead>(this.SessionInstance, this, false, false);
					if (data.StaticAttachableHeads != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead child in data.StaticAttachableHeads)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead>(this.SessionInstance, child, this._fieldStaticAttachableHeads);
							this._fieldStaticAttachableHeads.AddInternal(childObject, -1);
						}
					}
					#endregion
					
					// This is reached only when every list has been built.
					this.IsLoaded = true;
				}
			}
        }
        
		/// <summary>
		/// This is left empty on purpose. A location's data changes only through LoadData or
		/// OnLoadData.
		/// </summary>
		public override void Reload()
		{
			// does nothing for non-server objects
		}
        
        #region Public Properties

        /// <summary>
        /// Read only.  Required for backward-compatibility with the Line Computer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only.  Required for backward-compatibility with the Line Computer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MCLocationID
        {
            get
            {
                return this._fieldMCLocationID;
            }
        }
        
        /// <summary>
        /// Read only.  A list of offset information from the origin of a station type to the origin of a table type in a specified Location.
        /// </summary>
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"A list of read-only offset information from the origin of a station type to the origin of a table type in a specified Location.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StaticTable", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticTable> StaticTables
        {
            get
            {
                // This returns null until LoadData has run. After that it is never null, because a
                // missing list in the data gives an empty one.
                return this._fieldStaticTables;
            }
        }
        
        /// <summary>
        /// Read only.  Link to a list of StaticCamera objects, which contain information about the position of a camera.
        /// </summary>
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only.  Link to a list of StaticCamera objects, which contain information about the position of a camera.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StaticCamera", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera> StaticCameras
        {
            get
            {
                return this._fieldStaticCameras;
            }
        }
        
        /// <summary>
        /// Read only.  Link to a list of StaticNozzleChangers, which contain information about the position of a nozzle changer.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
        /// </summary>
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Link to a list of StaticNozzleChangers per Location.Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StaticNozzleChanger", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger> StaticNozzleChangers
        {
            get
            {
                return this._fieldStaticNozzleChangers;
            }
        }
        
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SubID
        {
            get
            {
                return this._fieldSubID;
            }
        }
        
        /// <summary>
        /// Read only.  A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location.FrontLeft)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only.  A location is a portion of a station where component pick up takes place.  Based on stationtype, a location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).(FRONT_LEFT, FRONT_RIGHT, BACK_LEFT, BACK_RIGHT)")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location LocationType
        {
            get
            {
                return this._fieldLocationType;
            }
        }
        
        /// <summary>
        /// Read only.  Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).
        /// </summary>
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only.  Link to a list of associated StaticAttachableHeads, containing the operating range of a particular head types per Location.  Note: Based on station type, a Location contains a table, a head, a nozzlechanger, and may contain cameras.  A station may have up to four locations (e.g., HS-50).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StaticAttachableHead", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead> StaticAttachableHeads
        {
            get
            {
                return this._fieldStaticAttachableHeads;
            }
        }
        
        /// <summary>
        /// Supports Table Deconfiguration
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Supports Table Deconfiguration")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SupportsTableDeconfiguration
        {
            get
            {
                return this._fieldSupportsTableDeconfiguration;
            }
        }
        
        #endregion //Public Properties
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILocation GetChannel()
        {
            // The service channel is looked up by the fixed name "ILocation" in this proxy's
            // session.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILocation>("ILocation", SessionInstance);
        }

        // Explicit member to expose GetChannel without generics to trusted proxy friends
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // This returns the same channel as GetChannel, typed as object, for callers that
            // cannot name ILocation.
            return this.GetChannel();
        }
        
        /// <summary>
        /// This function searches the Objects hierarchy for the OID passed into this function.
        /// This function is not a recursive one for automatically searching down the hierarchy.
        /// Each classname overwrites this function and searches all its own attributes for the OID 
        /// and starts up from there on all the subobjects
        /// </summary>
        /// <param name="nOid">OID we are searching</param>
        /// <returns>Pointer to the object with the OID or 0</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The search itself is in InternalFindObject. This wrapper only adds logging and
            // rethrows any exception.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindObject({0})", nOid, this.OID);
            }

            try
            {
                returnObj = this.InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is thrown, so a failed search is
                // logged as "did not find" before the exception goes on.
                if (returnObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindObject({0}) found object type: {1}",
                      nOid, returnObj.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }

            return returnObj;
        }

        /// <summary>
        /// This function searches the Objects hierarchy for the OID passed into this function.
        /// This function is not a recursive one for automatically searching down the hierarchy.
        /// Each classname overwrites this function and searches all its own attributes for the OID 
        /// and starts up from there on all the subobjects
        /// </summary>
        /// <param name="nOid">OID we are searching</param>
        /// <returns>Pointer to the Object with the OID or 0</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // The search itself is in InternalFindObjectDeep. The logging in the finally block
            // also runs when an exception is thrown.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }

            try
            {
                returnObj = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindObjectDeep({0}) found object type: {1}",
                      nOid, returnObj.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }

            return returnObj;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary throws before anything is logged.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Location[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                // InternalGetChildServerObjects is empty for this class, so the dictionary comes
                // back unchanged. The count logged afterwards is the caller's count.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This also runs after an exception, and logs the count as it was at that moment.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get a list of all directly related subobjects (the client representation boldBoring of the sub-database)
        /// This is used to synchronize the subclient, it therefore does NOT include the childs of child objects 
        /// nor server objects.
        /// The function needs to be recursive, where each class calls this function on all its subobjects AND all
        /// its lists.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list throws before the search.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
				// InternalGetChildSubObjects is empty for this class, so nothing is added to the
				// list.
				this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds a Server Object in the model.
        /// </summary>
        /// <param name="nServerObjectId">The identifier of the server object.</param>
        /// <returns>Returns the server object if found, null if not.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }

            try
            {
                returnObj = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{2}].FindServerObject({0}) found object type: {1}",
                      nServerObjectId, returnObj.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }

            return returnObj;
        }

        /// <summary>
        /// This function returns TRUE if this instance's OID or any of its childrenx OIDs are currently referenced 
        /// directly or indirectly by other Attributes in other objects in the sub-database.
        /// This method returns FALSE if a certain object can be safely deleted. 
        /// </summary>
        /// <param name="nOid">OID of the object we are searching for.</param>
        /// <returns>TRUE if at least one instance is found, FALSE if no instance is found</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // If the search throws, the finally block logs false before the exception goes on.
            bool bReferenced = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Location[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }

            try
            {
                bReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID);
            }

            return bReferenced;
        }

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used, and any others are ignored.
            var undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id; global::System.Object value = undoProperty.Value;
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId previousProperty = id;

            // The value is passed through OnCustomUndo, and whatever it returns is written back
            // into the operation's property.
            value = this.OnCustomUndo(id, value);
            undoProperty.Value = value;
        }

        /// <summary>
        /// This checks only the location's own OID and then the hook. It does not look inside the
        /// four lists; FindObjectDeep does that.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = this.OnInternalFindObject(nOid);
                return returnObj;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;
                if (this.OID == nOid)
                {
                    return this;
                }

                // The lists are searched in a fixed order: tables, cameras, nozzle changers, then
                // attachable heads, and the first match wins. Inside each list the items are
                // searched before the list's own OID is compared. The null checks cover a location
                // that has not been loaded yet.
                if (this._fieldStaticTables != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticTables).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                        return returnObj;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticTables).OID == nOid)
                        return this._fieldStaticTables;
                }
                if (this._fieldStaticCameras != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticCameras).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                        return returnObj;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticCameras).OID == nOid)
                        return this._fieldStaticCameras;
                }
                if (this._fieldStaticNozzleChangers != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticNozzleChangers).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                        return returnObj;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticNozzleChangers).OID == nOid)
                        return this._fieldStaticNozzleChangers;
                }
                if (this._fieldStaticAttachableHeads != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticAttachableHeads).InternalFindObjectDeep(nOid);
                    if (returnObj != null)
                        return returnObj;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticAttachableHeads).OID == nOid)
                        return this._fieldStaticAttachableHeads;
                }

                // The hook is asked only when neither the location nor any list matched.
                returnObj = this.OnInternalFindObjectDeep(nOid);
                return returnObj;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The location's own OID is never compared here, so only objects inside the lists or found
        /// by the hook are returned.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObj = null;

                if (this._fieldStaticTables != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticTables).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                        return returnObj;
                }
                if (this._fieldStaticCameras != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticCameras).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                        return returnObj;
                }
                if (this._fieldStaticNozzleChangers != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticNozzleChangers).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                        return returnObj;
                }
                if (this._fieldStaticAttachableHeads != null)
                {
                    returnObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticAttachableHeads).InternalFindServerObject(nServerObjectId);
                    if (returnObj != null)
                        return returnObj;
                }

                // The hook is asked only after all four lists have failed to match.
                returnObj = this.OnInternalFindServerObject(nServerObjectId);
                return returnObj;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This is empty, so a location adds no server objects of its own.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// This is empty, so a location adds no sub-objects for synchronization.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A location asked about its own OID always counts as referenced, so this returns
                // true for that OID.
                if (this.OID == nOid)
                {
                    return true;
                }

                // As in the deep search, each list's items are checked before the list's own OID,
                // in the order tables, cameras, nozzle changers, attachable heads.
                if (this._fieldStaticTables != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticTables).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticTables).OID == nOid)
                        return true;
                }
                if (this._fieldStaticCameras != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticCameras).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticCameras).OID == nOid)
                        return true;
                }
                if (this._fieldStaticNozzleChangers != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticNozzleChangers).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticNozzleChangers).OID == nOid)
                        return true;
                }
                if (this._fieldStaticAttachableHeads != null)
                {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldStaticAttachableHeads).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldStaticAttachableHeads).OID == nOid)
                        return true;
                }

                // The hook decides only when no list matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Location.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion // Generated Code
    }
}
