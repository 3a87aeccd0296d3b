#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using BusinessObjects  = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using RestorePointData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Rollback.RestorePoint;
using ObjectTags       = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyInterfaces  = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;


#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class is for exposing a client side proxy object to hold object(s).
    /// </summary>
    [Serializable]
    public sealed class StaticTable : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields

        private TableType _fieldType;

        // This field holds a coupler object for accessing property Type
        private readonly Coupler _fieldTypeId = new Coupler();
        /// <summary>
        /// These declared defaults are what an instance from the aid-only constructor reports.
        /// </summary>
        private double _fieldAngle = 0;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        private double _fieldOffsetZ = 0;
        private int _fieldSubID = 0;
        private TableInsertTypeId _fieldTableInsert = TableInsertTypeId.CotS;
        private int _fieldNozzleChangerPositionIndex = 0;
        private int _fieldTablePositionId = 0;
        private StaticTableTravelRangeSelector _fieldHeadTravelRangeSelector = StaticTableTravelRangeSelector.Default;
        /// <summary>
        /// Replaced by a new collection on each LoadData; null before the first load.
        /// </summary>
        private DictionaryProxy<ResourceIDs, FeederSetupRuleList> _fieldFeederSetupRuleOverrides;
        #endregion Private Fields


        #region Constructors

        /// <summary>
        /// Constructor for the object
        /// </summary>
        internal StaticTable()
        {
        }

        /// <summary>
        /// Loads the object from date instead of the database
        /// </summary>
        /// <param name="data">The data object used to load from</param>
        /// <param name="parent">The parent object</param>
        /// <param name="session">The session instance</param>
        internal StaticTable(BusinessObjects.StaticTable data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData. The cache registration comes last, after LoadData
            // has set the OID, which may have been remapped.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent of the object in the hierarchy</param>
        /// <param name="aid">The aid to which the object is associated</param>
        /// <param name="session">The session instance</param>
        internal StaticTable(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // This constructor loads no data. IsLoaded is set true while every field keeps its
            // declared default, the Type coupler has never been given an OID, and
            // FeederSetupRuleOverrides is null. A later LoadData still applies unless the instance
            // is already a resource object.
            SetParent(parent, false, true);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads the object from date instead of the database
        /// </summary>
        /// <param name="data">The data object used to load from</param>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">The aid to which the object is associated</param>
        /// <param name="session">The session instance</param>
        internal StaticTable(BusinessObjects.StaticTable data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Here _aid is assigned only after LoadData, so LoadData runs with the aid not yet
            // set.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors


        #region Internal Implementation

        /// <summary>
        /// Used in deserialization
        /// </summary>
        /// <param name="sender">sender of the callback</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is taken from the one being initialized for deserialization. If that is
            // null, the instance is not registered in the object cache, but parent links are still
            // restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null)
            {
                if (IsResourceObject)
                {
                    // Only resource objects are registered under their OID after deserialization.
                    _session.ObjectCache.AddStaticNonServer(OID, this);
                }
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Gets the property collection with the data from the base class object
        /// </summary>
        /// <param name="data">The data object(contract) to load from</param>
        internal override void LoadDataFromBase(As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored silently and leaves this object
            // unchanged.
            BusinessObjects.StaticTable dataObject = data as BusinessObjects.StaticTable;
            if (dataObject != null)
            {
                LoadData(dataObject);
            }
        }

        /// <summary>
        /// Method for loading the object from a data object
        /// </summary>
        /// <param name="data">The data object</param>
        internal void LoadData(BusinessObjects.StaticTable data)
        {
            // The whole load runs under LockObject, so two loads on this instance cannot
            // interleave their field writes. The property getters read without the lock.
            lock(LockObject)
            {
                Logger.DoLog("Loading StaticTable with OID: {0}", data.OID);
                // An instance that is already loaded and marked as a resource object ignores
                // further data: its fields, Type link and overrides keep the values of the first
                // load. The log entry above is written before this guard, so it also appears for a
                // skipped load, and a null data argument fails there with NullReferenceException.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false for the whole load and is set true only at the very end. An
                // exception part way through, for example from an override lookup, leaves the
                // instance marked as not loaded with some fields already overwritten.
                IsLoaded = false;
                
                // A negative OID is looked up in the session's MapOids and replaced by the mapped
                // value before SetOid. A negative OID with no entry passes through unchanged. The
                // mapped value is written back into the data object itself, so the caller's object
                // also carries the mapped OID afterwards.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                
                // Set the client object with the fields from the loaded object
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldSubID = data.SubID;
                // Integer-to-enum casts do no range check: a value with no named member is stored
                // as that raw number.
                _fieldTableInsert = (TableInsertTypeId)data.TableInsert_Int;
                _fieldNozzleChangerPositionIndex = data.NozzleChangerPositionIndex;
                _fieldTablePositionId = data.TablePositionId;
                _fieldHeadTravelRangeSelector = (StaticTableTravelRangeSelector)data.HeadTravelRangeSelector_Int;

                // This call updates all referenced properties that contain this object.
                base.LoadData(data);

                SetAsResourceObject();

                // Add the loaded object to the session cache
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

                // Load the Type Coupler proxy
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // The cached TableType is cleared so the Type getter resolves it again from the
                // newly set coupler OID, rather than returning the object of a previous load.
                _fieldType = null;

                // Load the FeederSetupRuleOverrides collection
                {
                    // The overrides collection is rebuilt on every load, so entries from an
                    // earlier load are dropped, not merged.
                    List<Boolean> baseTypeList = new List<bool>();
                    baseTypeList.Add(false); // No need to add the base type Value(which is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable)
                    _fieldFeederSetupRuleOverrides = new As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy
                        <ResourceIDs, FeederSetupRuleList>(SessionInstance, this, false, baseTypeList);
                
                    // With no overrides in the data, the collection stays empty but not null.
                    if (data.FeederSetupRuleOverrides_Int != null)
                    {
                        foreach (KeyValuePair<int, As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList> pair in data.FeederSetupRuleOverrides_Int)
                        {
                            int id = pair.Key;
                            // The contract's int key is cast straight to ResourceIDs, with no
                            // check that it names a defined member.
                            ResourceIDs key = (ResourceIDs)id;
                            As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList dataValue = pair.Value;
                            // Each rule list proxy gets the overrides collection, not this table,
                            // as its parent.
                            FeederSetupRuleList value = ObjectInstanceHelper.GetOrCreateStaticNonserver
                                <As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList, FeederSetupRuleList>
                                (SessionInstance, dataValue, _fieldFeederSetupRuleOverrides);

                            _fieldFeederSetupRuleOverrides.AddInternal(key, value, -1);
                        }
                    }
                
                }

                // Mark the object as loaded
                IsLoaded = true;
            }
        }

        // just return and do noting.
        public override void Reload()
        {
        }

        #endregion Internal Implementation


        #region Proxy

        /// <summary>
        /// This is the application program interface to the Type property
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]        
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public TableType Type
        {
            // The resolved TableType is cached in _fieldType. A null result is not cached, so
            // while the coupler is not loaded every read tries again and returns null.
            get
            {
                // Check whether the object is already retrieved
                if (_fieldType != null)
                {
                    return _fieldType;
                }

                // Check whether the object is available in the coupler
                if (_fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);
                }
                return _fieldType;
            }
        }
        /// <summary>
        /// Angle as expressed in radians for offset purposes. Default: 0.0
        /// Different objects have different max/min values.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0" +
                  "Different objects have different max/min values.")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Double Angle
        {
            get
            {
                return _fieldAngle;
            }
        }
        /// <summary>
        /// Angle as expressed in Degree for offset purposes. Default: 0.0
        /// Different objects have different max/min values.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public Double AngleDegrees
        {
            get
            {
                // Derived on each read from Angle, never stored. With the radians-to-degrees
                // factor 180/π ≈ 57.2958, an Angle of 1.5708 reads as about 90.0.
                return Globals.RADTODEG * Angle;
            }
        }
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through 
        /// the printer/placement machine.
        /// Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through " +
                  "the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras " +
                  "IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
        }
        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through 
        /// the printer/placement machine.
        /// Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through " +
                  "the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras " +
                  "IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
        }
        /// <summary>
        /// Offset Z vector relative to the parent object.  Default: 0.0 mm
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
        }
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about
        /// interoperability relationships between equipment (e.g., which TableTypes are 
        /// allowed for each StationType).
        /// Read only.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("For internal use.  Use when working with restrictions, which store information about " +
                  "interoperability relationships between equipment (e.g., which TableTypes are " +
                  "allowed for each StationType). Read only.")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 SubID
        {
            get
            {
                return _fieldSubID;
            }
        }
        /// <summary>
        /// Contains the Id of the static tables insert to which the table is assigned.
        /// </summary>
        [DefaultValue(TableInsertTypeId.CotS)]
        [Documentation("Contains the Id of the static tables insert to which the table is assigned.")]
        [Model(true)]     
        public TableInsertTypeId TableInsert
        {
            get
            {
                return _fieldTableInsert;
            }
        }
        /// <summary>
        /// Index in the nozzle changer position collection
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Index in the nozzle changer position collection")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 NozzleChangerPositionIndex
        {
            get
            {
                return _fieldNozzleChangerPositionIndex;
            }
        }
        /// <summary>
        /// Id of the position which the static table is representing. This is downloaded to 703 ff stations.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Id of the position which the static table is representing. This is downloaded to 703 ff stations.")]
        [Model(true)]        
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 TablePositionId
        {
            get
            {
                return _fieldTablePositionId;
            }
        }
        /// <summary>
        /// Attribute is used to determine the travel range of the head in case the table is configured.
        /// </summary>
        [DefaultValue(StaticTableTravelRangeSelector.Default)]
        [Documentation("Attribute is used to determine the travel range of the head in case the table is configured.")]
        [Model(true)]     
        public StaticTableTravelRangeSelector HeadTravelRangeSelector
        {
            get
            {
                return _fieldHeadTravelRangeSelector;
            }
        }
        /// <summary>
        /// Contains the static table specific feeder setup rules, which can be used to override the 
        /// table type specific Allowed feeder list.
        /// </summary>
        [Documentation("Contains the static table specific feeder setup rules, which can be used to override the " +
                  "table type specific Allowed feeder list.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]        
        [Model(true)]        
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("FeederSetupRuleList", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<ResourceIDs, FeederSetupRuleList> FeederSetupRuleOverrides
        {
            get
            {
                // Null until LoadData has run, so an instance from the aid-only constructor
                // returns null here.
                return _fieldFeederSetupRuleOverrides;
            }
        }        
        /// <summary>
        /// Gets the offset values of the table.
        /// </summary>
        /// <param name="pdX">X Position</param>
        /// <param name="pdY">Y Position</param>
        /// <param name="pdZ">Z Position</param>
        /// <exception cref="DriverInternalException">Occurs on internal server errors.</exception>
        /// <exception cref="ExternalException">Occurs when there is a more general problem like a connection problem.</exception>        
        public void GetOffset (out Double pdX, out Double pdY, out Double pdZ)
        {
            try
            {
                System.Double x = 0;
                System.Double y = 0;
                System.Double z = 0;
                
                // The out parameters are set to zero before any server call, so they are
                // definitely assigned on every normal return path.
                pdX = x;
                pdY = y;
                pdZ = z;


                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter is not advanced in the loop header. Only ForceCheckAlive and
                    // HandleCommunicationError receive it by ref and can move it on, and a
                    // successful call leaves through break. If all attempts are used up without an
                    // exception escaping, x, y and z are still 0, and those zeros are returned and
                    // committed as if the server had sent them.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // When the session has the service marked as not alive and is not
                            // initializing, this pass is spent on a liveness check instead of the
                            // call. The call is made only on a later pass that finds the service
                            // alive or the session initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                GetChannel().GetOffset(OID, ParentId, ServerObjectId, out x, out y, out z);
                                // A success marks the service alive, so following calls on this
                                // session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;                        
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Only CommunicationException and SocketException are retried. WCF's
                            // FaultException derives from CommunicationException, so a fault sent
                            // by the server also goes through this retry handling. Any other
                            // exception leaves the loop at once and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);           
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {   
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);          
                        }
                    }
                    
                    pdX = x;
                    pdY = y;
                    pdZ = z;
                    // Commit is reached only on normal exit. An exception leaves the using block
                    // and disposes the scope without committing.
                    transactionScope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                // throw; rethrows the original exception with its stack trace after logging, so
                // callers see the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Gets the feeder setup rule list of the given feeder type.
        /// </summary>
        /// <param name="feederType">Feeder type to get setup rules for</param>        
        /// <returns>Feeder setup rule container which is associated with the given feeder type.</returns>
        /// <exception cref="DriverInternalException">Occurs on internal server errors.</exception>
        /// <exception cref="ExternalException">Occurs when there is a more general problem like a connection problem.</exception>        
        public As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRuleList GetFeederSetupRuleList (ProxyInterfaces.IFeederType feederType)
        {
            try
            {
                // The double cast through object lets any IFeederType compile here, but at run
                // time feederType must be an ObjectBase. A null argument fails with
                // NullReferenceException and another implementation with InvalidCastException.
                // Both happen before any server call, and both are logged and rethrown below.
                System.Int32 feederType1 = ((As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID;
                As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRuleList functionReturnValue = null;
                As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList f = null;                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Same retry pattern as GetOffset: the counter moves only inside the helpers,
                    // and a success leaves by break with f set.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                f = GetChannel().GetFeederSetupRuleList(OID, ParentId, ServerObjectId, feederType1);
                                SessionInstance.IsServiceAlive = true;                        
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);           
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {   
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);          
                        }
                    }
                    // Reload is overridden as empty in this class, so this call does nothing here.
                    // Anything put into Reload would run inside the transaction, before the result
                    // is wrapped.
                    Reload();
                    
                    // A null result, whether sent by the server or left because no attempt
                    // succeeded, is passed on as null.
                    if (f != null)
                    {
                        // The contract object is turned into a proxy with this table as its
                        // parent.
                        functionReturnValue = ObjectInstanceHelper.GetOrCreateNonserver<As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList, As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRuleList>(SessionInstance, f, this, true);
                    }

                    transactionScope.Commit();
                }
                // The check runs after the transaction has been committed and outside its scope.
                // It receives null when the server returned nothing.
                functionReturnValue = OnGetFeederSetupRuleListBusinessRuleCheck(functionReturnValue, feederType);
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.GetFeederSetupRuleList(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Business rule check applied to the result of GetFeederSetupRuleList.
        /// </summary>
        /// <param name="proxyReturn">The value returned by the service</param>
        /// <param name="feederType">Feeder type the setup rules were requested for</param>
        /// <returns>The checked return value</returns>
        private FeederSetupRuleList OnGetFeederSetupRuleListBusinessRuleCheck(FeederSetupRuleList proxyReturn, ProxyInterfaces.IFeederType feederType)
        {
            // Pass-through hook: the server result is returned unchanged, including null.
            return proxyReturn;
        }
        /// <summary>
        /// Verifies whether the given feeder type is allowed for this static table.
        /// </summary>
        /// <param name="feederType">Feeder type to test</param>        
        /// <returns>
        /// True, if the given feeder type is allowed for this static table; False, if it is not allowed for insertion.
        /// </returns>
        /// <exception cref="DriverInternalException">Occurs on internal server errors.</exception>
        /// <exception cref="ExternalException">Occurs when there is a more general problem like a connection problem.</exception>        
        public System.Boolean IsFeederTypeAllowed (ProxyInterfaces.IFeederType feederType)
        {
            try
            {
                // The same cast rule applies: feederType must be a non-null ObjectBase, or the
                // call fails before reaching the server.
                System.Int32 feederType1 = ((As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID;
                System.Boolean functionReturnValue = false;
                System.Boolean h = false;
                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Same retry pattern as GetOffset: the counter moves only inside the helpers,
                    // and a success leaves by break with h set.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            else
                            {
                                h = GetChannel().IsFeederTypeAllowed(OID, ParentId, ServerObjectId, feederType1);
                                SessionInstance.IsServiceAlive = true;                        
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);           
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {   
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);          
                        }
                    }
                    
                    // If every attempt failed without an exception escaping, h is still false, so
                    // the caller cannot tell an exhausted retry from a feeder type that is not
                    // allowed.
                    functionReturnValue = h;
                    transactionScope.Commit();
                }
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.IsFeederTypeAllowed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This function is used to create a proxy of the service interface used for accessing the service.
        /// </summary>               
        /// <returns>The created proxy service interface</returns>        
        private ObjectTags.IStaticTable GetChannel()
        {
            // Called once per attempt inside the retry loops, so each attempt fetches the channel
            // from the SessionManager again.
            return SessionManager.GetChannel<ObjectTags.IStaticTable>("IStaticTable", SessionInstance);
        }

        /// <summary>
        /// This method is used for retriveing the proxy object of service interface.
        /// This method is of type object to accomadate the client class having a reference to only for namespace Architecture and not Contracts.
        /// </summary>
        /// <returns>Returns the instance of the service proxy.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Proxy


        #region Object Hierarchy

        // I_OBJECT HIERARCHY
        #region FindObject

        /// <summary>
        /// returns a reference to an object of the correct type with the specified OID given. This function has currently support and is available only on I_CONFIG_OBJECT.
        /// </summary>        
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The found object or null</returns>
        /// <remarks>    
        /// If no object with the OID exists, a null reference is returned.
        /// Please note, that the function will only find objects that are referenced in the object hierarchy.
        /// The function call is performing a lookup without a database access, even in the online mode.
        /// </remarks>
        public override IObject FindObject (System.Int32 nOid)
        {
            // Declare the return variable
            IObject retVal = null;
                        
            if (Logger.IsDebugEnabled)
            {
                // The start message is written only with debug logging on. The result messages in
                // finally are written at every level, and also after an exception, when retVal is
                // still null and "did not find" follows the error entry.
                Logger.DoLog("Starting StaticTable[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                retVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("StaticTable[{2}].FindObject({0}) found object type: {1}", 
                        nOid, retVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticTable[{1}].FindObject({0}) did not find Object",
                        nOid, OID);
                }
            }
            return retVal;
        }
        #endregion
        
        #region FindObjectDeep

        /// <summary>
        /// Returns a reference to an object of the correct type with the specified OID given, includes subobject search. This function has currently support and is available only on I_CONFIG_OBJECT.
        /// </summary>        
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The found object or null</returns>
        /// <remarks>
        /// If no object with the OID exists, a null reference is returned.
        /// The function call is performing a lookup without a database access, even in the online mode.
        /// 
        /// It will also find parameter objects on the hierarchy of super models in form of a BaseParameter object!
        /// Please note that there may be any number of hierarchies to a model.  However the function 
        /// only works through one at a time.  Passing in the hierarchy key will indicate to the function 
        /// which object to find.
        /// </remarks>
        public override IObject FindObjectDeep (System.Int32 nOid)
        {
            // Declare the return variable
            IObject retVal = null;
                        
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticTable[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("StaticTable[{2}].FindObjectDeep({0}) found object type: {1}", 
                        nOid, retVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticTable[{1}].FindObjectDeep({0}) did not find Object",
                        nOid, OID);
                }
            }
            return retVal;
        }
        #endregion
        
        #region GetChildServerObjects

        /// <summary>
        /// GetChildServerObjects builds a dictionary (key-value pair) including references to all child server (or including parameter) objects.
        /// </summary>        
        /// <param name="bOnlyIncludeLoaded">A parameter that indictates whether to traverse children that are already loaded or all children</param>
        /// <param name="nHierarchyLevel">The level to include children of (0 = only self, 1 = first level, 2 = second level etc)</param>
        /// <param name="dictServerObjects">The dictionary with child objects</param>
        public override void GetChildServerObjects(System.Boolean bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, 
            System.Collections.Generic.Dictionary<As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, 
                System.Int32> dictServerObjects)
        {
            // The null check sits outside the try, so this ArgumentNullException is thrown without
            // an error log entry.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticTable[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This also runs after an exception. The count covers the whole dictionary,
                // including entries the caller put in before the call;
                // InternalGetChildServerObjects adds none for this class.
                Logger.DoLog("StaticTable[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        #endregion
        
        #region GetChildSubObjects

        /// <summary>
        /// Performs a first level traversal over sub objects of the parameter. The passed objects may be server or subobjects.
        /// </summary>        
        /// <param name="childObjects">The list that will be populated with the child objects</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        #region FindServerObject

        /// <summary>
        /// Searches within the object hierarchy for an object with a certain Id
        /// </summary>        
        /// <param name="nServerObjectId">The ServerObjectId</param>
        /// <returns>Object reference or null</returns>
        public override IObject FindServerObject (System.Int32 nServerObjectId)
        {
            // Declare the return variable
            IObject retVal = null;
                        
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticTable[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("StaticTable[{2}].FindServerObject({0}) found object type: {1}", 
                        nServerObjectId, retVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticTable[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId, OID);
                }
            }
            return retVal;
        }
        #endregion
        
        #region IsReferencedInHierarchy

        /// <summary>
        /// Indicates if a certain object is used in the object hierarchy
        /// </summary>        
        /// <param name="nOid">The OID of the object to search for</param>
        /// <returns>True if object is in the hierarchy or false otherwise</returns>
        public override System.Boolean IsReferencedInHierarchy(System.Int32 nOid)
        {
            // Declare the return variable
            System.Boolean retVal = false;
    
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticTable[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This also runs after an exception, and then reports false.
                Logger.DoLog("StaticTable[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }
            return retVal;
        }
        #endregion
        #endregion Object Hierarchy

        #region Private Methods
        
        
        /// <summary>
        /// Undo a property value. Only properties that were IModifiable=true SetPropertyValue()
        /// </summary>
        /// <param name="operation">Undo operation made up of Name, Value pairs</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is used, and any further entries are
            // ignored. The value returned by OnCustomUndo replaces the stored value of that entry.
            UndoProperty arrProperty = operation[0];

            PropertyId pidId = arrProperty.Id;
            object objectValue = arrProperty.Value;

            PropertyId pidFoundKey = pidId;
            objectValue = OnCustomUndo(pidId, objectValue);
            arrProperty.Value = objectValue;
        }

        #region HierarchyImplementation

        /// <summary>
        /// Traverse hierarchy internal implementation
        /// </summary>
        /// <param name="nOid">The OID to look for</param>
        /// <returns>Object or null</returns>
        public override IObject InternalFindObject(System.Int32 nOid)
        {
            try
            {            
                // Determine whether passed oid equals this object's
                if (OID == nOid)
                {
                    // Shallow search: besides this object, only the OnInternalFindObject hook is
                    // asked. Type and FeederSetupRuleOverrides are searched only by
                    // InternalFindObjectDeep.
                    return this;
                }
                
                IObject foundObject = null;

                foundObject = OnInternalFindObject(nOid); 
                return foundObject; 
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        
        /// <summary>
        /// Traverses the hierarchy and searches for the correct object OID and returns
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>The object found or null</returns>
        public override IObject InternalFindObjectDeep(System.Int32 nOid)
        {
            try
            {
                IObject foundObject = null;
                
                // Determine whether passed oid equals this object's
                if (OID == nOid)
                {
                    return this;
                }

                // Traverse Type object
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    // Deep search resolves the Type link as a side effect, so after a search
                    // _fieldType can be set even if it was never read through the Type property.
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    // Each child's subtree is searched first, and the child's own OID is checked
                    // only when that finds nothing.
                    foundObject = _fieldType.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }                             
                    else if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }
                
                // Traverse collection: FeederSetupRuleOverrides
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    foundObject = _fieldFeederSetupRuleOverrides.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    else if (_fieldFeederSetupRuleOverrides.OID == nOid)
                    {
                        return _fieldFeederSetupRuleOverrides;
                    }
                }
                

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches within the object hierarchy for an object with a certain Server Object Id
        /// </summary>
        /// <param name="nServerObjectId">The Server Object ID</param>
        /// <returns>Object reference or null</returns>
        public override IObject InternalFindServerObject(System.Int32 nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
              
                
                // Traverse Type object
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    // The coupler's stored OID is compared without resolving the Type first; the
                    // TableType is created only on a match. This object's own OID is not compared
                    // in this search.
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId); 
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
                    return _fieldType;
                }

                // Traverse collection: FeederSetupRuleOverrides
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    // The overrides collection is searched next, and the hook only when neither
                    // the Type nor the collection holds the id.
                    foundObject = _fieldFeederSetupRuleOverrides.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            
        }
        
        
        /// <summary>
        /// InternalGetChildServerObjects implementation
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">A parameter that indictates whether to traverse children that are already loaded or all children</param>
        /// <param name="nHierarchyLevel">The level to include children of (0 = only self, 1 = first level, 2 = second level etc)</param>
        /// <param name="dictServerObjects">The dictionary with child objects</param>
        /// <remarks>
        /// The parameter "dictServerObjects" contains as the key the ServerObjects (not subobjects) and 
        /// as the value the hierarchy level in which the ServerObject was found. The dictionary can be 
        /// used by an application for removal of duplicate "ServerObjects references" before an import to an online
        /// database. This would avoid the situation that the import tries to create two objects with the same
        /// object key (OID).
        /// </remarks>
        public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, 
                                                                 System.Int32 nHierarchyLevel, 
                                                                 System.Collections.Generic.Dictionary
                                   <As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Int32> 
                                                                 dictServerObjects)
        {
        }
        
        /// <summary>
        /// InternalGetChildSubObjects implementation
        /// </summary>
        /// <param name="childObjects">The dictionary that will be populated with the child objects</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
        }
        
        
        /// <summary>
        /// Indicates if a certain object is used in the object hierarchy
        /// </summary>
        /// <param name="nOid">The OID of the object to search for</param>
        /// <returns>True if object is in the hierarchy or false otherwise</returns>
        public override System.Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            try
            {
                // Determine whether passed oid equals this object's
                if (OID == nOid)
                {
                    return true;
                }
                
                // Search hierarchy for passed oid; 
                // if found, return true
                
                
                // Traverse Type object
               
                if (_fieldType != null)
                {
                    // Unlike InternalFindObjectDeep, this does not resolve the Type from its
                    // coupler. If Type has never been resolved, its OID and subtree are not seen,
                    // and the search falls through to the collection and the hook.
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }
                
                
                // Traverse collection: FeederSetupRuleOverrides
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    if (_fieldFeederSetupRuleOverrides.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldFeederSetupRuleOverrides.OID == nOid)
                    {
                        return true;
                    }
                }
                
                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticTable.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion HierarchyImplementation

        #endregion Private Methods

    }
}
