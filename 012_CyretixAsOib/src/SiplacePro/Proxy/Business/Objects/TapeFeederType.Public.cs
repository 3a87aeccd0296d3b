#pragma warning disable 0169
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Linq;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Collections;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.Collections;


    ///<summary>
    ///TapeFeederType object, which represents a grouping of related parameters associated with a physical type of tape feeder.  There are numerous categorizations for feeders as defined below.  SIPLACE Pro Configurator provides a robust GUI for editing the properties of Tape Feeder Type.
    ///
    /// Notes:   For performance (speed), users can access the read-only Tape Feeder Type object to evaluate associations between a feeder type and a packageID or a feeder type and even a nozzle type given that there are associations between the three resources.  Examples:  All feeder types of a certain width, therefore, sharing similar characteristics, such as 6-tracknozzles.  Only 6mm feeders leverage 6-track nozzles.
    /// Which of the feeders support a component of a certain length and width; therefore, may be associated with (compatible with) the component.    Note: Interrogating compatibility (and comparing compatibility) is much easier through the Tape Feeder Type objects rather than through the physically installed Tape Feeder objects or through package object hierarchy.
    ///</summary>
    ///<remarks>
    ///This object is immutable and therefore is treated like a value object. For recognition of a object distributed over multiple instances, this objects uses a custom implementation of Object.Equals.
    ///Added in Version 6.1.0.
    ///</remarks>
    [Serializable()]
    public sealed class TapeFeederType : StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {

        ///<summary>
        ///Default constructor. Usefull for serialization and XAML support
        ///</summary>
        public TapeFeederType()
         : base()
        {
            // The parameterless constructor loads nothing, yet marks the object as loaded. Fields
            // keep their initializer defaults, for example TrackStep 6 and OffsetTrayTeachingToolY
            // 272.
            IsLoaded = true;
        }

        #region Internal Constructors

        internal TapeFeederType(long nOid, Session session)
            : base(session)
        {
            // The constructor makes a blocking server call with retries. It may return without
            // data if every attempt fails.
            Load(nOid);
        }

        internal TapeFeederType(string strPath, Session session)
            : base (session)
        {
            Load(strPath);
        }

        internal TapeFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data , Session session)
            :base (session)
        {
            LoadData( data );
        }

        internal TapeFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The cast throws InvalidCastException if the record is not a tape feeder type record.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data);
        }

        #endregion Internal Constructors

        #region Public Functions

        /// <summary>
        /// Always false for a tape feeder type.
        /// </summary>
        public Boolean IsCustomObject
        {
            get 
            {
                // This is a constant. The value is not taken from the server.
                return false;
            }
        }

        /// <summary>
        /// Returns the type reference of the first tape fixed reserve, or null when there are none.
        /// Any further entries are not considered.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ToReserveType()
            {
                if (TapeFixedReserves.Count > 0)
                {
                    return TapeFixedReserves[0].TypeRef;
                }
                else
                {
                    return null;
                }
            }

        /// <summary>
        /// Runs after binary deserialization. It binds the object to the session that is being
        /// initialized for deserialization, and it re-registers resource objects in that session's
        /// static cache under their long OID.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // This must come first, because the cache registration below and the parent fix-up
            // depend on the session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // If no initializing session is set, the object is not cached, but the sub-object
            // parents are still restored.
            if (_session != null)
            {
                if (this.IsResourceObject)
                {
                    _session.ObjectCache.AddStaticObject(OID_Long, this);
                }
            }

            // Set parents of sub objects held by collections.
            SetParentsAfterDeserialization();
        }

        #endregion Public Functions

        #region Private Member Functions

        /// <summary>
        /// Loads by OID, retrying communication and socket failures up to the session's
        /// MaxNumberOfRetryAttempts. Any other exception is logged and rethrown.
        /// </summary>
        private void Load(long nOid)
        {
            int nAttempts = 0;
            // The loop ends only through a break on success or through the attempt counter. The
            // helpers take that counter by reference so they can advance it. If every attempt
            // fails, the method returns without loading and does not throw.
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If we're waiting to reconnect
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Check whether the connection is back before retrying.
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempts);
                        // continue goes back to the attempt-count test, not to the server call.
                        continue;
                    }
                    else
                    {
                        LoadData( GetChannel().LoadNi_Long(nOid) );

                        // Everything went fine, so we know the server is alive.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Communication and socket errors are retried. Every other exception type
                    // leaves the loop through the general catch below.
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads by path. Unlike the load by OID, this does not check whether the service is alive
        /// before calling the server. Only communication and socket failures are retried.
        /// </summary>
        private void Load(string strPath)
        {
            int nAttempts = 0;
            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    this.SessionInstance.IsServiceAlive = true;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                // Load was successful: leave the loop
                break;
            }
        }

        /// <summary>
        /// Ignores data of any other contract type without raising an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType loadData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType;
            if (loadData != null)
            {
                LoadData(loadData);
            }
        }

        /// <summary>
        /// Fills this proxy from a server data record while holding LockObject, so a Reload and a
        /// concurrent load cannot interleave their field writes. A resource object that is already
        /// loaded is returned unchanged.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data)
        {

            lock (LockObject)
            {
                Logger.DoLog("Loading TapeFeederType with OID: {0}", data.OID_Long);
                // A loaded resource object is shared through the session cache, so its field
                // values are not replaced by a second load.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                // Flag that this object is being loaded and is not complete (yet)
                IsLoaded = false;

                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value before SetOid runs. The data record itself is changed, so later
                // readers of the record see the mapped OID too. A negative OID with no entry is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                base.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase)data);

                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;

                _fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;

                _fieldCode = data.Code;

                _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;

                this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)data.BaseTypeID_Int;

                this._fieldTrackStep = data.TrackStep;

                this._fieldTrackCount = data.TrackCount;

                this._fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;

                this._fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;

                this._fieldSizeY = data.SizeY;

                this._fieldSizeZ = data.SizeZ;

                this._fieldSizeX = data.SizeX;

                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;

                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;

                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;

                this._fieldHasTrackStep = data.HasTrackStep;

                this._fieldColor = data.Color;

                this._fieldSupports0201 = data.Supports0201;

                this._fieldFeederGroup = data.FeederGroup;

                this._fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;

                this._fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;

                this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;

                this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;

                this._fieldSupports01005 = data.Supports01005;

                this._fieldBlockedTracksRight = data.BlockedTracksRight;

                this._fieldSupports03015 = data.Supports03015;

                this._fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;

                // This runs before the collections are rebuilt, so the object is marked as a
                // resource object and placed in the named-object cache while IsLoaded is still
                // false.
                SetAsResourceObject();
                 SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                
                // The collection is created again on every load, so after a reload it holds only
                // what the new record lists.
                this._fieldFiducials= new ListProxy<Fiducial>( SessionInstance , this , false , false );

                // If the record has no fiducials, the collection stays empty but is not null.
                if (data.Fiducials != null) 
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataElement in data.Fiducials)
                    {
                    
                        Fiducial referencedStaticObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, dataElement, this._fieldFiducials);
                        
                        this._fieldFiducials.AddInternal(referencedStaticObject, -1); 
                    }
                
                
                
                // The single false entry in the list is a per-part flag for the dictionary's one
                // value part.
                _fieldReserveLocations = new DictionaryProxy< int , Point3d>( SessionInstance , this,false,new List<bool>(new bool[]{false}));
                // Keys are copied as given. The value objects come from ObjectInstanceHelper
                // rather than from the contract type directly.
                if (data.ReserveLocations != null) 
                    foreach(KeyValuePair < int,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> loop in data.ReserveLocations)
                    {
                    
                        int loopKey = loop.Key;
                        
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d dataElement = loop.Value;
                        
                        Point3d referencedNonserverObject = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d , Point3d>( SessionInstance , dataElement , this._fieldReserveLocations,false);
                        
                        this._fieldReserveLocations.AddInternal( loopKey , referencedNonserverObject , -1 );
                    }
                
                
                
                // TapeFixedReserves is rebuilt in the same way as Fiducials. ToReserveType reads
                // its first entry.
                this._fieldTapeFixedReserves= new ListProxy<TapeFixedReserve>( SessionInstance , this , false , false );

                if (data.TapeFixedReserves != null) 
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve dataElement in data.TapeFixedReserves)
                    {
                    
                        TapeFixedReserve referencedStaticObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, dataElement, this._fieldTapeFixedReserves);
                        
                        this._fieldTapeFixedReserves.AddInternal(referencedStaticObject, -1); 
                    }
                

                // The type is set and OnLoadDataComplete is called before IsLoaded becomes true,
                // so the completion hook sees the object in its not-yet-loaded state.
                UpdateObjectType(ObjectType.TapeFeederType);
                OnLoadDataComplete(data);
                // This runs only if nothing above threw. An exception inside the lock leaves
                // IsLoaded false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload this object from the server
        /// </summary>
        public override void Reload()
        {
            int retryCounter = 0;
            // The retry rules are the same as in Load(long): communication and socket errors are
            // retried, and other errors are logged and rethrown.
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If we're waiting to reconnect
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Check whether the connection is back before retrying.
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                        continue;
                    }
                    else
                    {
                        // Load
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data = GetChannel().LoadNi_Long(OID_Long);

                        LoadData(data);

                        // Everything went fine, so we know the server is alive.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion Private Member Functions

        #region Properties
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies;
        
        
        
        ///<summary>
        ///Read-only.  Categorization of feeder types that subdivides SubClass.
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies
        ///Default Value:  Undefined
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined)]
        [Documentation(@"Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
        { 
              get
              { 
                      return (this._fieldSpecies);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;

        
        ///<summary>
        ///Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>
        ///Default Value:  null
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [Documentation(@"Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1 , ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> Fiducials
        { 
              get
              { 
                      return (this._fieldFiducials);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d> _fieldReserveLocations;

        
        ///<summary>
        ///Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d>
        ///Default Value:  null
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [Documentation(@"Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1 , ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1 , ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d> ReserveLocations
        { 
              get
              { 
                      return (this._fieldReserveLocations);
              }
        }
        
		
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass _fieldSubclass;
        
        
        
        ///<summary>
        ///Read only. Generic category of available feeder, which is further subdivided by Species.
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass
        ///Default Value:  Undefined
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined)]
        [Documentation(@"Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass Subclass
        { 
              get
              { 
                      return (this._fieldSubclass);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<TapeFixedReserve> _fieldTapeFixedReserves;

        
        ///<summary>
        ///Link to associated collection of the TapeFixedReserve objects.
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<TapeFixedReserve>
        ///Default Value:  null
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [Documentation(@"Link to associated collection of the TapeFixedReserve objects.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("TapeFixedReserve", CollectionTypeAttribute.PartType.Key, 1 , ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<TapeFixedReserve> TapeFixedReserves
        { 
              get
              { 
                      return (this._fieldTapeFixedReserves);
              }
        }
        
		
        private int _fieldCode;
        
        
        
        ///<summary>
        ///Read-only.  Required for backward compatibility with the Line Computer.
        ///</summary>
        ///<value>
        ///Type:  int
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Required for backward compatibility with the Line Computer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Code
        { 
              get
              { 
                      return (this._fieldCode);
              }
        }
        
		
        private double _fieldOffsetTrayTeachingToolY = 272;
        
        ///<summary>
        ///Read-only.  Calculates a pickup location y value relative to feeder origin
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  272
        ///Access Mode:  Public read
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(272)]
        [Documentation(@"Read-only.  Calculates a pickup location y value relative to feeder origin")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetTrayTeachingToolY
        { 
              get
              { 
                      return (this._fieldOffsetTrayTeachingToolY);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID;
        
        
        
        ///<summary>
        ///Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs
        ///Default Value:  Undefined
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
        [Documentation(@"Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID
        { 
              get
              { 
                      return (this._fieldBaseTypeID);
              }
        }
        

        
        private int _fieldTrackStep = 6;
        
        ///<summary>
        ///Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.
        ///</summary>
        ///<value>
        ///Type:  int
        ///Default Value:  6
        ///Access Mode:  Public read
        ///Can Be Null: Yes
        ///Value range: 3 - 6 (Values outside this range are not supported)
        ///</value>
        [RangeValue(3,6)]
        [DefaultValue(6)]
        [Documentation(@"Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackStep
        { 
              get
              { 
                      return (this._fieldTrackStep);
              }
        }
        

        
        private int _fieldTrackCount = 6;
        
        ///<summary>
        ///Read only. Number of tracks that the feeder will occupy.
        ///</summary>
        ///<value>
        ///Type:  int
        ///Default Value:  6
        ///Access Mode:  Public read
        ///Can Be Null: Yes
        ///Value range: 0 - 120 (Values outside this range are not supported)
        ///</value>
        [RangeValue(0,120)]
        [DefaultValue(6)]
        [Documentation(@"Read only. Number of tracks that the feeder will occupy.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackCount
        { 
              get
              { 
                      return (this._fieldTrackCount);
              }
        }
        

        
        private double _fieldOffsetHole1Hole2X;
        
        
        
        ///<summary>
        ///Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        { 
              get
              { 
                      return (this._fieldOffsetHole1Hole2X);
              }
        }
        

        
        private double _fieldOffsetHole1Hole2Y;
        
        
        
        ///<summary>
        ///Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        { 
              get
              { 
                      return (this._fieldOffsetHole1Hole2Y);
              }
        }
        

        
        private double _fieldSizeY;
        
        
        
        ///<summary>
        ///Y dimension (e.g., width) of an object (in mm's).
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        { 
              get
              { 
                      return (this._fieldSizeY);
              }
        }
        

        
        private double _fieldSizeZ;
        
        
        
        ///<summary>
        ///Read only. Z dimensions (height) of an object.
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        { 
              get
              { 
                      return (this._fieldSizeZ);
              }
        }
        

        
        private double _fieldSizeX;
        
        
        
        ///<summary>
        ///X dimension of an object (in mm's).
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        { 
              get
              { 
                      return (this._fieldSizeX);
              }
        }
        

        
        private double _fieldOffsetZeroPointX;
        
        
        
        ///<summary>
        ///Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        { 
              get
              { 
                      return (this._fieldOffsetZeroPointX);
              }
        }
        

        
        private double _fieldOffsetZeroPointY;
        
        
        
        ///<summary>
        ///Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        { 
              get
              { 
                      return (this._fieldOffsetZeroPointY);
              }
        }
        

        
        private double _fieldOffsetZeroPointZ;
        
        
        
        ///<summary>
        ///Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        { 
              get
              { 
                      return (this._fieldOffsetZeroPointZ);
              }
        }
        

        
        private bool _fieldHasTrackStep;
        
        
        
        ///<summary>
        ///Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
        ///</summary>
        ///<value>
        ///Type:  bool
        ///Default Value:  False
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(false)]
        [Documentation(@"Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool HasTrackStep
        { 
              get
              { 
                      return (this._fieldHasTrackStep);
              }
        }
        

        
        private System.Drawing.Color _fieldColor;
        
        
        
        ///<summary>
        ///Changes an object's color in SIPLACE Pro Desk.
        ///</summary>
        ///<value>
        ///Type:  System.Drawing.Color
        ///Default Value:  Empty
        ///Access Mode:  Public read
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue((string) null)]
        [Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        { 
              get
              { 
                      return (this._fieldColor);
              }
        }
        

        
        private bool _fieldSupports0201;
        
        
        
        ///<summary>
        ///Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        ///</summary>
        ///<value>
        ///Type:  bool
        ///Default Value:  False
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(false)]
        [Documentation(@"Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports0201
        { 
              get
              { 
                      return (this._fieldSupports0201);
              }
        }
        

        
        private int _fieldFeederGroup;
        
        
        
        ///<summary>
        ///Determines the group of alternative feeders
        ///</summary>
        ///<value>
        ///Type:  int
        ///Default Value:  0
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Determines the group of alternative feeders")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FeederGroup
        { 
              get
              { 
                      return (this._fieldFeederGroup);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
        
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies
        ///Default Value:  Feeder
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder)]
        [Documentation(@"")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies DeviceSpecies
        { 
              get
              { 
                      return (this._fieldDeviceSpecies);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldFeederGeneration = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard;
        
        ///<summary>
        ///Read-only.  Feeder generation
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration
        ///Default Value:  Standard
        ///Access Mode:  Read-only
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
        [Documentation(@"Read-only.  Feeder generation")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration FeederGeneration
        { 
              get
              { 
                      return (this._fieldFeederGeneration);
              }
        }
        

        
        private double _fieldStaticCollisionBorderZ;
        
        
        
        ///<summary>
        ///Border which the feeder is standing into the machine in mm's.
        ///</summary>
        ///<value>
        ///Type:  double
        ///Default Value:  0
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///Value range: 0 - 500 (Values outside this range are not supported)
        ///</value>
        [RangeValue(0,500)]
        [DefaultValue(0)]
        [Documentation(@"Border which the feeder is standing into the machine in mm's.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        { 
              get
              { 
                      return (this._fieldStaticCollisionBorderZ);
              }
        }
        

        
        private bool _fieldAllowSetupByOptimizer = true;
        
        ///<summary>
        ///Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
        ///</summary>
        ///<value>
        ///Type:  bool
        ///Default Value:  True
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(true)]
        [Documentation(@"Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        { 
              get
              { 
                      return (this._fieldAllowSetupByOptimizer);
              }
        }
        

        
        private bool _fieldSupports01005;
        
        
        
        ///<summary>
        ///Marks a Feeder Type as part of the 01005 advanced technology
        ///</summary>
        ///<value>
        ///Type:  bool
        ///Default Value:  False
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(false)]
        [Documentation(@"Marks a Feeder Type as part of the 01005 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports01005
        { 
              get
              { 
                      return (this._fieldSupports01005);
              }
        }
        

        
        private int _fieldBlockedTracksRight;
        
        
        
        ///<summary>
        ///Count of tracks, which are additional to the track count blocked on the right side of the feeder.
        ///</summary>
        ///<value>
        ///Type:  int
        ///Default Value:  0
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(0)]
        [Documentation(@"Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int BlockedTracksRight
        { 
              get
              { 
                      return (this._fieldBlockedTracksRight);
              }
        }
        

        
        private bool _fieldSupports03015;
        
        
        
        ///<summary>
        ///Marks a Feeder Type as part of the 03015 advanced technology
        ///</summary>
        ///<value>
        ///Type:  bool
        ///Default Value:  False
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(false)]
        [Documentation(@"Marks a Feeder Type as part of the 03015 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports03015
        { 
              get
              { 
                      return (this._fieldSupports03015);
              }
        }
        

        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;
        
        ///<summary>
        ///Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
        ///</summary>
        ///<value>
        ///Type:  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling
        ///Default Value:  FixByOptimizer
        ///Access Mode:  Read-write
        ///Can Be Null: Yes
        ///</value>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer)]
        [Documentation(@"Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling PickupSequenceHandling
        { 
              get
              { 
                      return (this._fieldPickupSequenceHandling);
              }
        }
        

        
        ///<summary>
        ///Get the size of the TapeFeederTypeServer::Attributes.ComponentDimensions.
        ///</summary>
		///<param name="pdX">Size x of TapeFeederTypeServer::Attributes.ComponentDimensions.</param>
		///<param name="pdY">Size y of TapeFeederTypeServer::Attributes.ComponentDimensions</param>
		///<param name="pdZ">Size z of TapeFeederTypeServer::Attributes.ComponentDimensions.</param>
		///<remarks>
        ///Returns the X, Y, and Z size. 
        ///</remarks>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // The server writes into these locals, and they are copied to the outputs only
                // after the loop ends. This keeps the out parameters definitely assigned whatever
                // the loop does.
                double localPdX = new double();
                double localPdY = new double();
                double localPdZ = new double();
                
                
                
                pdX = new double();
                pdY = new double();
                pdZ = new double();
                
                int nAttempts = 0;
                // This inner loop has no general catch. Errors other than communication and socket
                // errors reach the outer catch, which logs them and rethrows.
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If we're waiting to reconnect
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Check whether the connection is back before retrying.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempts);
                            continue;
                        }
                        else
                        {
                            // Read
                            GetChannel().GetSize_Long(OID_Long, out localPdX, out localPdY, out localPdZ);
                            
                            
                            
                            // Everything went fine, so we know the server is alive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                }
                
                
                
                // If the loop ended without a successful call, these copies are still the
                // zero-initialised defaults.
                pdX = localPdX;
                pdY = localPdY;
                pdZ = localPdZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        

        
        ///<summary>
        ///Get the size of the TapeFeederTypeServer::Attributes.PositioningReference1.
        ///</summary>
		///<param name="pdX">Offset x of TapeFeederTypeServer::Attributes.PositioningReference1.</param>
		///<param name="pdY">Offset y of TapeFeederTypeServer::Attributes.PositioningReference1</param>
		///<remarks>
        ///Returns the X and Y offset. 
        ///</remarks>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY)
        {
            try
            {
                double localPdX = new double();
                double localPdY = new double();
                
                
                
                pdX = new double();
                pdY = new double();
                
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If we're waiting to reconnect
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Check whether the connection is back before retrying.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempts);
                            continue;
                        }
                        else
                        {
                            // Read
                            GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out localPdX, out localPdY);
                            
                            
                            
                            // Everything went fine, so we know the server is alive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                }
                
                
                
                pdX = localPdX;
                pdY = localPdY;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        

        
        ///<summary>
        ///Get the zero position of the TapeFeederTypeServer::Attributes.ZeroPoint.
        ///</summary>
		///<param name="pdX">Offset x of TapeFeederTypeServer::Attributes.ZeroPoint.</param>
		///<param name="pdY">Offset y of TapeFeederTypeServer::Attributes.ZeroPoint</param>
		///<param name="pdZ">Offset z of TapeFeederTypeServer::Attributes.ZeroPoint.</param>
		///<remarks>
        ///Returns the X, Y, and Z offset. 
        ///</remarks>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double localPdX = new double();
                double localPdY = new double();
                double localPdZ = new double();
                
                
                
                pdX = new double();
                pdY = new double();
                pdZ = new double();
                
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If we're waiting to reconnect
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Check whether the connection is back before retrying.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempts);
                            continue;
                        }
                        else
                        {
                            // Read
                            GetChannel().GetOffsetZeroPoint_Long(OID_Long, out localPdX, out localPdY, out localPdZ);
                            
                            
                            
                            // Everything went fine, so we know the server is alive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                }
                
                
                
                pdX = localPdX;
                pdY = localPdY;
                pdZ = localPdZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        

        
        ///<summary>
        ///Calculates a PUP for a given component length
        ///</summary>
		///<param name="dComponentLenght">A length provided by the client..</param>
		///<returns>A new value for the component length </returns>
		///<remarks>
        ///Receives a component leght from the client and based on internal calculations returns an new corrected value
        ///</remarks>
        public int GetPUPValue(double dComponentLenght)
        {
            try
            {
                // The cast is to double from a value that is already a double, so the value does
                // not change.
                double localDComponentLenght = ((double)dComponentLenght);
                int localReturn = new int();
                
                int nAttempts = 0;
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If we're waiting to reconnect
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Check whether the connection is back before retrying.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempts);
                            continue;
                        }
                        else
                        {
                            // Function
                            localReturn = GetChannel().GetPUPValue_Long(OID_Long, localDComponentLenght);
                            
                            
                            
                            // Everything went fine, so we know the server is alive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ex, SessionInstance);
                        continue;
                    }
                }
                return localReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        

        /// <summary>
        /// Get the interface for making calls to server.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType>("ITapeFeederType", SessionInstance);
        }

        // Explicit interface implementation:
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Functions

        #region Internal Functions

        #region Public Interface Methods

        ///<summary>
        ///Return the object with the given oid if this object or any subobject has this oid.
        ///</summary>
		///<param name="nOid">The object oids.</param>
		///<returns>The object</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long, which is lossless, so both overloads search the same
            // way.
            return FindObject((long)nOid);
        }

        ///<summary>
        ///Return the object with the given oid if this object or any subobject has this oid.
        ///</summary>
		///<param name="nOid">The object oids.</param>
		///<returns>The object</returns>
		///<remarks>
        ///</remarks>
        public override IObject FindObject(long nOid)
        {
            // The result is declared outside the try so the finally block can log whether the
            // search found anything, both on return and on exception.
            IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString() );
            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name , ToString() );
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString() );
            }
        }

        ///<summary>
        ///Return the object with the given oid.
        ///</summary>
		///<param name="nOid">The object oids.</param>
		///<returns>The found object.</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        ///<summary>
        ///Return the object with the given oid.
        ///</summary>
		///<param name="nOid">The object oids.</param>
		///<returns>The found object.</returns>
		///<remarks>
        ///</remarks>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString() );
            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name , ToString() );
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString() );
            }
        }

        
        ///<summary>
        ///Retrieve all child ServerObjects that are currently loaded into the client. Directly adds to a flat list.
        ///</summary>
		///<param name="bOnlyIncludeLoaded">include only loaded objects.</param>
		///<param name="nHierarchyLevel">put hierarchylevel into the dictionary.</param>
		///<param name="dictServerObjects">dictionary to contain unqiue server objects and parent object oids of the search..</param>
		///<remarks>
        ///</remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before the try, because the finally block reads
            // dictServerObjects.Count and a null value would throw again there.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logs on every exit, including when an exception is rethrown.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString() , dictServerObjects.Count );
            }
        }

        ///<summary>
        ///Retrieve child sub objects of this object and all of its sub objects.
        ///</summary>
		///<param name="childObjects">list to contain the child objects..</param>
		///<remarks>
        ///</remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The check comes before the try, so a null argument is not logged as an internal
            // error.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        ///Retrieve the server object with the specified ID that is currently loaded into the client.
        ///</summary>
		///<param name="nServerObjectId">The server object ID.</param>
		///<returns>The server object if current loaded into the client. If not found null is returned.</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        ///<summary>
        ///Retrieve the server object with the specified ID that is currently loaded into the client.
        ///</summary>
		///<param name="nServerObjectId">The server object ID.</param>
		///<returns>The server object if current loaded into the client. If not found null is returned.</returns>
		///<remarks>
        ///</remarks>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name , ToString() );
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString() );
            }
        }

        ///<summary>
        ///Check if the given oid is used by any sub object.
        ///</summary>
		///<param name="nOid">The given oid.</param>
		///<returns>True if this or any sub object has this oid</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        ///<summary>
        ///Check if the given oid is used by any sub object.
        ///</summary>
		///<param name="nOid">The given oid.</param>
		///<returns>True if this or any sub object has this oid</returns>
		///<remarks>
        ///</remarks>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logs false when an exception occurred, because result keeps its initial
                // value.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result , ToString() );
            }
        }

        #endregion Public Interface Methods

        #region Member Accessors

        /// <summary>
        /// Applies the first property entry of the operation only; any later entries are ignored.
        /// The field is swapped with the stored value, and the replaced value is written back into
        /// the entry. Applying the same operation again therefore reverses the undo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // An operation with no entries fails here, depending on what the indexer does.
            UndoProperty undo = operation[0];
            PropertyId propertyId = undo.Id;
            // The stored value must box the exact field type. The unboxing casts below throw
            // InvalidCastException for any other type, for example an int stored for a double
            // property.
            Object currentValue = undo.Value;

            switch (propertyId)
            {
                case PropertyId.TapeFeederType_Species:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSpecies + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        // The current value is kept boxed before the field is overwritten, so the
                        // swap loses nothing.
                        Object temp = this._fieldSpecies;
                    
                        this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Subclass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSubclass + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSubclass;
                    
                        this._fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Code:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCode + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldCode;
                    
                        this._fieldCode = (int)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetTrayTeachingToolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetTrayTeachingToolY + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetTrayTeachingToolY;
                    
                        this._fieldOffsetTrayTeachingToolY = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_TrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackStep + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldTrackStep;
                    
                        this._fieldTrackStep = (int)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldTrackCount + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldTrackCount;
                    
                        this._fieldTrackCount = (int)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetHole1Hole2X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2X + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetHole1Hole2X;
                    
                        this._fieldOffsetHole1Hole2X = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetHole1Hole2Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetHole1Hole2Y + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetHole1Hole2Y;
                    
                        this._fieldOffsetHole1Hole2Y = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSizeY;
                    
                        this._fieldSizeY = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSizeZ;
                    
                        this._fieldSizeZ = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSizeX;
                    
                        this._fieldSizeX = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetZeroPointX;
                    
                        this._fieldOffsetZeroPointX = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetZeroPointY;
                    
                        this._fieldOffsetZeroPointY = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldOffsetZeroPointZ;
                    
                        this._fieldOffsetZeroPointZ = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_HasTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldHasTrackStep + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldHasTrackStep;
                    
                        this._fieldHasTrackStep = (bool)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        // Color is a struct, so this boxes a copy of it.
                        Object temp = this._fieldColor;
                    
                        this._fieldColor = (System.Drawing.Color)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports0201 + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSupports0201;
                    
                        this._fieldSupports0201 = (bool)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_FeederGroup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGroup + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldFeederGroup;
                    
                        this._fieldFeederGroup = (int)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_DeviceSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDeviceSpecies + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldDeviceSpecies;
                    
                        this._fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_FeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFeederGeneration + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldFeederGeneration;
                    
                        this._fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_StaticCollisionBorderZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStaticCollisionBorderZ + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldStaticCollisionBorderZ;
                    
                        this._fieldStaticCollisionBorderZ = (double)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_AllowSetupByOptimizer:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldAllowSetupByOptimizer + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldAllowSetupByOptimizer;
                    
                        this._fieldAllowSetupByOptimizer = (bool)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports01005 + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSupports01005;
                    
                        this._fieldSupports01005 = (bool)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_BlockedTracksRight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBlockedTracksRight + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldBlockedTracksRight;
                    
                        this._fieldBlockedTracksRight = (int)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSupports03015 + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldSupports03015;
                    
                        this._fieldSupports03015 = (bool)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                
                case PropertyId.TapeFeederType_PickupSequenceHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldPickupSequenceHandling + "] Orig Value = [" + currentValue + "].", "Undo");
                    {
                        Object temp = this._fieldPickupSequenceHandling;
                    
                        this._fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)currentValue;
                    
                        currentValue = temp;
                    }
                    break;
                // Property IDs that are not handled here are passed to OnCustomUndo. Its return
                // value becomes the new stored value.
                default:
                    currentValue = OnCustomUndo(propertyId, currentValue);
                    break;
            }
            // Writes back the value that was replaced, which makes the next undo of this operation
            // a redo.
            undo.Value = currentValue ;
        }

        #endregion Accessors to children

        #region Hierachy Access

        ///<summary>
        ///Recursively look through all children objects for the a match matching oid.
        ///</summary>
		///<param name="nOid">The instance id.</param>
		///<returns></returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        ///<summary>
        ///Recursively look through all children objects for the a match matching oid.
        ///</summary>
		///<param name="nOid">The instance id.</param>
		///<returns></returns>
		///<remarks>
        ///</remarks>
        public override IObject InternalFindObject(long nOid)
        {
            // Matches only this object's own OID, and otherwise delegates to
            // InternalFindSubObject. The collections are not searched here, unlike in the deep
            // search.
            try
            {
                if (OID_Long == nOid)
                    return this;
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        ///Recursively look through all children objects for the a match matching oid.
        ///</summary>
		///<param name="nOid">The instance id.</param>
		///<returns></returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        ///<summary>
        ///Recursively look through all children objects for the a match matching oid.
        ///</summary>
		///<param name="nOid">The instance id.</param>
		///<returns></returns>
		///<remarks>
        ///</remarks>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Searches depth first in a fixed order: this object, then Fiducials,
            // ReserveLocations, TapeFixedReserves, and finally the extension hook. The first match
            // wins, so when OIDs are duplicated the earlier position in that order is returned.
            try
            {
                IObject result = null;
                if (OID_Long == nOid)
                    return this;
                if (this._fieldFiducials != null)
                {
                    // Each collection is itself addressable by its own OID, and it is tested
                    // before its members.
                    if (this._fieldFiducials.OID_Long == nOid)
                    {
                        return this._fieldFiducials;
                    }
                    result = ((InternalIObject)this._fieldFiducials).InternalFindObjectDeep(nOid);
                    if (result != null)
                        return result;
                }
                if (this._fieldReserveLocations != null)
                {
                    if (this._fieldReserveLocations.OID_Long == nOid)
                    {
                        return this._fieldReserveLocations;
                    }
                    result = ((InternalIObject)this._fieldReserveLocations).InternalFindObjectDeep(nOid);
                    if (result != null)
                        return result;
                }
                if (this._fieldTapeFixedReserves != null)
                {
                    if (this._fieldTapeFixedReserves.OID_Long == nOid)
                    {
                        return this._fieldTapeFixedReserves;
                    }
                    result = ((InternalIObject)this._fieldTapeFixedReserves).InternalFindObjectDeep(nOid);
                    if (result != null)
                        return result;
                }
                // This runs only when nothing above matched. It lets other code add search
                // targets.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        ///Recursively look through all children ServerObects.
        ///</summary>
		///<param name="nServerObjectId">OID to search for.</param>
		///<returns>ServerObject with the given OID. If not found null is returned.</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        ///<summary>
        ///Recursively look through all children ServerObects.
        ///</summary>
		///<param name="nServerObjectId">OID to search for.</param>
		///<returns>ServerObject with the given OID. If not found null is returned.</returns>
		///<remarks>
        ///</remarks>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the deep search, the collection objects themselves are not matched here. Only
            // their contents are searched for server objects.
            try
            {
                IObject result = null;
                if (OID_Long == nServerObjectId)
                    return this;
                if (this._fieldFiducials != null)
                {
                    result = ((InternalIObject)this._fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                        return result;
                }
                if (this._fieldReserveLocations != null)
                {
                    result = ((InternalIObject)this._fieldReserveLocations).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                        return result;
                }
                if (this._fieldTapeFixedReserves != null)
                {
                    result = ((InternalIObject)this._fieldTapeFixedReserves).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                        return result;
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///<summary>
        ///Adds no child server objects; a tape feeder type holds none.
        ///</summary>
		///<param name="bOnlyIncludeLoaded">True to include only the loaded objects..</param>
		///<param name="nHierarchyLevel">Level is this node.</param>
		///<param name="dictServerObjects">Dictionary into which server objects are added..</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        ///<summary>
        ///Adds no child sub objects.
        ///</summary>
		///<param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        ///<summary>
        ///Check if the given oid is used by this or any sub object.
        ///</summary>
		///<param name="nOid">The given object oid.</param>
		///<returns> True if this or any sub object has this oid.</returns>
		///<remarks>
        ///</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        ///<summary>
        ///Check if the given oid is used by this or any sub object.
        ///</summary>
		///<param name="nOid">The given object oid.</param>
		///<returns> True if this or any sub object has this oid.</returns>
		///<remarks>
        ///</remarks>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Uses the same order and rules as InternalFindObjectDeep, but returns a bool. The
            // collections' own OIDs count as references.
            try
            {
                if (OID_Long == nOid)
                    return true;
                if (this._fieldFiducials != null)
                {
                    if (this._fieldFiducials.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (this._fieldReserveLocations != null)
                {
                    if (this._fieldReserveLocations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldReserveLocations).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (this._fieldTapeFixedReserves != null)
                {
                    if (this._fieldTapeFixedReserves.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldTapeFixedReserves).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Hierachy Access

        #endregion Internal Functions

    }
}

#pragma warning restore 0169
#pragma warning restore 1591
