using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Defines a conveyor system
    /// </summary> 
    [Serializable]
    public sealed class ConveyorSystemType : StaticObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Custom code (not controlled by template)
        /// <summary>
        /// Returns the lane that belongs to this Id
        /// null if not found.
        /// </summary>
        /// <param name="iConveyorLaneId"> ConveyorLaneId that we are looknig for</param>
        public StaticConveyorLaneType GetLaneFromId(int iConveyorLaneId)
        {
            foreach (StaticConveyorLaneType cl in Lanes)
            {
                if (cl.ConveyorLaneId == iConveyorLaneId)
                {
                    return cl;
                }
            }
            return null;
        }
        #endregion

        #region Retrieve data from Siplace Service

        /// <summary>
        /// initialises all references
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // preset session
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

        #region Construction / Destruction

        #region Constructor 1: Default
        /// <summary>
        /// A default constructor that builds a useless object. Added for serialization purposes, internal use only.
        /// </summary>
        public ConveyorSystemType()
        {
            IsLoaded = true;
        }
        #endregion
        #region Constructor 2: ConveyorSystemType(int nOid, Session session)
        /// <summary>
        /// Constructor. Private internal use only
        /// </summary>
        /// <param name="nOid">Object OID</param>
        /// <param name="session">Session instance</param>
        internal ConveyorSystemType(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }
        #endregion
        #region Constructor 3: ConveyorSystemType(string strPath, Session session)
        /// <summary>
        /// Constructor. Private internal use only
        /// </summary>
        /// <param name="strPath">Full name of this object</param>
        /// <param name="session">Session instance</param>
        internal ConveyorSystemType(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }
        #endregion
        #region Constructor 4: ConveyorSystemType(Data.ConveyorSystemType data, Session session)
        /// <summary>
        /// Constructor. Private internal use only.
        /// </summary>
        /// <param name="data">The data assigned to this object</param>
        /// <param name="session">Session instance</param>
        internal ConveyorSystemType(Contracts.Data.Business.Objects.ConveyorSystemType data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        internal ConveyorSystemType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.ConveyorSystemType)data);
        }
        #endregion
        #region GetOrCreate style loading
        /// <summary>
        /// loads a static named or server object of the requested type from its OID
        /// instantiates it if the object is not found in session cache. adds instantiated server objects and all named objects to the cache.
        /// </summary> 
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, NamedObjectBase> loadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // First we fill the dictionary with the objects we can get from cache, then we remove them from the list of ids   
            // Load all the required data from the cache and mark in idsOfObjects the object that must be fetched from the model service.
            Dictionary<long, Contracts.Data.Business.Objects.ConveyorSystemType> serverItems = null;
            int nAttempts = 0;
            foreach (var oid in idsOfObjects)
            {
                ConveyorSystemType obj = session.ObjectCache.GetServerObject(oid) as ConveyorSystemType;
                if (obj != null)
                {
                    loadedObjects.Add(oid, obj);
                }
            }
            foreach (var fi in loadedObjects)
            {
                idsOfObjects.Remove(fi.Key);
            }
            // now all objects left in idsOfObjects are not in the cache. we need to load them.
            if (idsOfObjects.Count <= 0)
            {
                return loadedObjects;
            }
            while (nAttempts < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nAttempts);
                        continue;
                    }

                    // Fetch from the model service.
                    serverItems = Architecture.Objects.SessionManager.GetChannel<IConveyorSystemType>("IConveyorSystemType", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConveyorSystemType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Transform the data in the requested object format.
            if (serverItems != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.ConveyorSystemType> pair in serverItems)
                {
                    if (pair.Value != null)
                    {
                        ConveyorSystemType obj = new ConveyorSystemType(pair.Value, session);
                        loadedObjects.Add(pair.Key, obj);
                    }
                }
            }
            return loadedObjects;
        }
        #endregion
        #region Load methods
        /// <summary>
        /// Utility method to load properties of this object from CIM XT Server,
        /// </summary>
        /// <param name="nOid">Object Identifier</param>     
        private void Load(long nOid)
        {
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }

                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorSystemType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Utility method to load properties of this object from CIM XT Server,
        /// </summary>
        /// <param name="strPath">Full name of this object</param>     
        private void Load(string strPath)
        {
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorSystemType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion
        #region LoadDataFromBase method
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var specificData = data as Contracts.Data.Business.Objects.ConveyorSystemType;
            if (specificData != null)
                LoadData(specificData);
        }
        #endregion

        #endregion
        #region Object hot loading method
        /// <summary>
        /// Loads the entire object graph of the data parameter into the object instance of the proxy
        /// This method is internal as no user code might be allowed in here and must not leak outside of the proxy (potential deadlock situation)
        /// </summary>
        /// <param name="data">The data contract which should be looaded completely into a proxy for fast access</param>
        internal void LoadData(Contracts.Data.Business.Objects.ConveyorSystemType data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading ConveyorSystemType with OID: {0}", data.OID_Long);
                // Never Reload a resource object. Note that resource objects cannot be loaded using CIM2I. Condition added defensively.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                IsLoaded = false;
                //Check if data object has a negative OID
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    
                }
                SetOid(data.OID_Long);
                base.LoadData(data);

                _fieldFlexibleFixedRail = data.FlexibleFixedRail;
                _fieldBoardClampDirection = (BoardClampDirection)data.BoardClampDirection_Int;
                _fieldSectionCount = data.SectionCount;
                _fieldLenghtOfShortestSection = data.LenghtOfShortestSection;
                _fieldAllowedConveyorModes = data.AllowedConveyorModes;
                _fieldBoardOffsetZ = data.BoardOffsetZ;
                _fieldMaxBoardSizeZ = data.MaxBoardSizeZ;
                _fieldMinimumLaneDistance = data.MinimumLaneDistance;
                _fieldMinBoardSizeY = data.MinBoardSizeY;
                _fieldRailWidth = data.RailWidth;
                _fieldSupportsSharedBuffers = data.SupportsSharedBuffers;
                _fieldInputBufferLength = data.InputBufferLength;
                _fieldOutputBufferLength = data.OutputBufferLength;
                _fieldSecurityDistanceForClamping = data.SecurityDistanceForClamping;
                _fieldSupportsAutomaticWidthAdjustment = data.SupportsAutomaticWidthAdjustment;

                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                #region hotloadBodyDimension
                if (data.BodyDimension != null)
                {
                    if ((_fieldBodyDimension != null) && (_fieldBodyDimension.OID_Long == data.BodyDimension.OID_Long) && (_fieldBodyDimension.ObjectType == (ObjectType)data.BodyDimension.ObjectType_Int))
                        _fieldBodyDimension.LoadData(data.BodyDimension);
                    else
                        _fieldBodyDimension = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpatialCube, SpatialCube>(SessionInstance, data.BodyDimension, this, false);
                }
                else
                    _fieldBodyDimension = null;
                #endregion

                #region hotloadLanes
                _fieldLanes = new ListProxy<StaticConveyorLaneType>(SessionInstance, this, false, false);
                if (data.Lanes != null)
                {
                    foreach (Contracts.Data.Business.Objects.StaticConveyorLaneType obj in data.Lanes)
                    {
                        StaticConveyorLaneType newValue = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticConveyorLaneType, StaticConveyorLaneType>(SessionInstance, obj, _fieldLanes);
                        _fieldLanes.AddInternal(newValue, -1L);
                    }
                }
                #endregion

                UpdateObjectType(ObjectType.ConveyorSystemType);  // Update ObjectType after the (possible) hot load of type information
                
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Reload method
        /// <summary>
        /// Reload object from server. Lose any changes.
        /// </summary>
        public override void Reload()
        {
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            continue;
                        }

                        Contracts.Data.Business.Objects.ConveyorSystemType data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorSystemType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Properties
        #region FlexibleFixedRail property
        /// <summary>
        /// Backend field for property FlexibleFixedRail
        /// </summary>
        private bool _fieldFlexibleFixedRail = true;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(true)]
		[Documentation("Determines whether the fixed rail could be repositioned programmatically in operation mode (true) or is fixed by factory settings (false).")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FlexibleFixedRail
        {
            get
            {
                return _fieldFlexibleFixedRail;
            }
		}
        #endregion
        #region BoardClampDirection property
        /// <summary>
        /// Backend field for property BoardClampDirection
        /// </summary>
        private BoardClampDirection _fieldBoardClampDirection = BoardClampDirection.FromAbove;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(BoardClampDirection.FromAbove)]
		[Documentation("Determines whether the board is clamped from above, which means the board thickness is taken into account for placement height calculations or clamped from below, which means the boards top side is presented always at the same height.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public BoardClampDirection BoardClampDirection
        {
            get
            {
                return _fieldBoardClampDirection;
            }
		}
        #endregion
        #region SectionCount property
        /// <summary>
        /// Backend field for property SectionCount
        /// </summary>
        private int _fieldSectionCount = 3;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(3)]
		[Documentation("Determines the count of sections (single conveyor belts) of the conveyor system in one lane.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SectionCount
        {
            get
            {
                return _fieldSectionCount;
            }
		}
        #endregion
        #region LenghtOfShortestSection property
        /// <summary>
        /// Backend field for property LenghtOfShortestSection
        /// </summary>
        private double _fieldLenghtOfShortestSection;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("The length of the shortest conveyor belt of the conveyor system. This determines the maximum length of the board, which can be produced with out switching to the long board transportation mode (let input and output conveyor empty).")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double LenghtOfShortestSection
        {
            get
            {
                return _fieldLenghtOfShortestSection;
            }
		}
        #endregion
        #region AllowedConveyorModes property
        /// <summary>
        /// Backend field for property AllowedConveyorModes
        /// </summary>
        private int _fieldAllowedConveyorModes = 1;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(1)]
		[Documentation("Bitfield of the allowed conveyor modes")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int AllowedConveyorModes
        {
            get
            {
                return _fieldAllowedConveyorModes;
            }
		}
        #endregion
        #region BoardOffsetZ property
        /// <summary>
        /// Backend field for property BoardOffsetZ
        /// </summary>
        private double _fieldBoardOffsetZ;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("Offset from the conveyor origin to the board stopper in Z direction.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BoardOffsetZ
        {
            get
            {
                return _fieldBoardOffsetZ;
            }
		}
        #endregion
        #region MaxBoardSizeZ property
        /// <summary>
        /// Backend field for property MaxBoardSizeZ
        /// </summary>
        private double _fieldMaxBoardSizeZ;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("The maximum thickness of a board that can be handled by the conveyor type.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaxBoardSizeZ
        {
            get
            {
                return _fieldMaxBoardSizeZ;
            }
		}
        #endregion
        #region MinimumLaneDistance property
        /// <summary>
        /// Backend field for property MinimumLaneDistance
        /// </summary>
        private double _fieldMinimumLaneDistance;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("The distance the rails must have between the lanes")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinimumLaneDistance
        {
            get
            {
                return _fieldMinimumLaneDistance;
            }
		}
        #endregion
        #region BodyDimension property
        /// <summary>
        /// Backend field for property BodyDimension
        /// </summary>
        private SpatialCube _fieldBodyDimension;

        /// <summary>
        /// get/set
        /// </summary>
		[Documentation("Dimension (outline) of the whole conveyor system.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public SpatialCube BodyDimension
        {
            get
            {
                return _fieldBodyDimension;
            }
		}
        #endregion
        #region Lanes property
        /// <summary>
        /// Backend field for property Lanes
        /// </summary>
        private ListProxy<StaticConveyorLaneType> _fieldLanes;

        /// <summary>
        /// get/set
        /// </summary>
		[Documentation("Collection of lanes of the conveyor system type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
        [CollectionType("StaticConveyorLaneType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<StaticConveyorLaneType> Lanes
        {
            get
            {
                return _fieldLanes;
            }
        }
        #endregion
        #region MinBoardSizeY property
        /// <summary>
        /// Backend field for property MinBoardSizeY
        /// </summary>
        private double _fieldMinBoardSizeY = 50;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(50)]
		[Documentation("The minimum board width, which can be produced on the conveyor")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinBoardSizeY
        {
            get
            {
                return _fieldMinBoardSizeY;
            }
		}
        #endregion
        #region RailWidth property
        /// <summary>
        /// Backend field for property RailWidth
        /// </summary>
        private double _fieldRailWidth;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("Width of a rail")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RailWidth
        {
            get
            {
                return _fieldRailWidth;
            }
		}
        #endregion
        #region SupportsSharedBuffers property
        /// <summary>
        /// Backend field for property SupportsSharedBuffers
        /// </summary>
        private bool _fieldSupportsSharedBuffers = false;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(false)]
		[Documentation("Determines whether the conveyor system supports the sharing of buffer conveyors inbetween 2 stations.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SupportsSharedBuffers
        {
            get
            {
                return _fieldSupportsSharedBuffers;
            }
		}
        #endregion
        #region InputBufferLength property
        /// <summary>
        /// Backend field for property InputBufferLength
        /// </summary>
        private double _fieldInputBufferLength;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("The length of the input buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InputBufferLength
        {
            get
            {
                return _fieldInputBufferLength;
            }
		}
        #endregion
        #region OutputBufferLength property
        /// <summary>
        /// Backend field for property OutputBufferLength
        /// </summary>
        private double _fieldOutputBufferLength;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(0)]
		[Documentation("The length of the output buffer. This is needed to determine if the board can be buffered in this station. value 0.0 means no limits")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OutputBufferLength
        {
            get
            {
                return _fieldOutputBufferLength;
            }
		}
        #endregion
        #region SecurityDistanceForClamping property
        /// <summary>
        /// Backend field for property SecurityDistanceForClamping
        /// </summary>
        private double _fieldSecurityDistanceForClamping = 7.5;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(7.5)]
        [RangeValue(0, 9999)]
		[Documentation("Defines the distance on the pcb where the conveyor clamping mechanism might collide with components fiducials or support pins.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SecurityDistanceForClamping
        {
            get
            {
                return _fieldSecurityDistanceForClamping;
            }
		}
        #endregion
        #region SupportsAutomaticWidthAdjustment property
        /// <summary>
        /// Backend field for property SupportsAutomaticWidthAdjustment
        /// </summary>
        private bool _fieldSupportsAutomaticWidthAdjustment = true;

        /// <summary>
        /// get/set
        /// </summary>
        [DefaultValue(true)]
		[Documentation("Determines if the conveyor system supports the automatic width adjustment. True for most conveyor system. Exceptional case is the chuck conveyor system, where the assembeled chuck presents this.")]
		[Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SupportsAutomaticWidthAdjustment
        {
            get
            {
                return _fieldSupportsAutomaticWidthAdjustment;
            }
		}
        #endregion

        #endregion

         #region Externed proxy code

        IConveyorSystemType GetChannel()
        {
            return Architecture.Objects.SessionManager.GetChannel<IConveyorSystemType>("IConveyorSystemType", SessionInstance);
        }

        #region FindObject inherited methods

        #region FindObject(int nOid)
        /// <summary>
        /// Find an object within the current sub-hierarchy without traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find an object within the current sub-hierarchy without traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }

            return foundObject;
        }
        #endregion

        #region FindObjectDeep(int nOid)
        /// <summary>
        /// Find an object within the current sub-hierarchy with traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an object within the current sub-hierarchy with traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }

            return foundObject;
        }
        #endregion

        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Method to retrieve all references (children) not owned by me
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only load loaded objects</param>
        /// <param name="nHierarchyLevel">structur hierarchy to retrieve</param>
        /// <param name="dictServerObjects">Dictionary to store structure objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

            #region Try-catch block around method
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
            #endregion
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Method to retrieve all subordinate objects of a server objecto
        /// </summary>
        /// <param name="childObjects">Object list to store structure objects</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            #region Try-catch block around method

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #endregion
        }
        #endregion

        #region FindServerObject inherited methods

        #region FindServerObject(int nServerObjectId)
        /// <summary>
        /// ONLY for internal use. Please use FindObject.
        /// </summary>
        /// <param name="nServerObjectId">object identifier of the object to find</param>
        /// <returns>The found server object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// ONLY for internal use. Please use FindObject.
        /// </summary>
        /// <param name="nServerObjectId">object identifier of the object to find</param>
        /// <returns>The found server object else null</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }

            return foundObject;
        }
        #endregion

        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Check if an object in hierarchy referenced by another hierarchy object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if an object in hierarchy referenced by another hierarchy object
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool fRet = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

            try
            {
                fRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, fRet, ToString());
            }
            return fRet;
        }
        #endregion

        #region Externed custom method code
        /// <summary>
        /// callback from session to execute an undo operation action for a single property
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;

            value = OnCustomUndo(id, value);

            undoProperty.Value = value;
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region InternalFindObject methods

        #region InternalFindObject(int nOid)
        /// <summary>
        /// Find an object within the current sub-hierarchy without traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Find an object within the current sub-hierarchy without traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

        #region InternalFindObjectDeep methods

        #region InternalFindObjectDeep(int nOid)
        /// <summary>
        /// Find an object within the current sub-hierarchy with traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an object within the current sub-hierarchy with traversing the whole hierarchy.
        /// </summary>
        /// <param name="nOid">object identifier of the object to find</param>
        /// <returns>The found object else null</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldBodyDimension != null)
                {
                    if (_fieldBodyDimension.OID_Long == nOid)
                    {
                        return _fieldBodyDimension;
                    }
                    foundObject = ((InternalIObject)_fieldBodyDimension).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldLanes != null)
                {
                    if (_fieldLanes.OID_Long == nOid)
                    {
                        return _fieldLanes;
                    }
                    foundObject = ((InternalIObject)_fieldLanes).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

        #region InternalFindServerObject methods

        #region InternalFindServerObject(int nServerObjectId)
        /// <summary>
        /// Note: ONLY for internal use. Do not call from outside code.
        /// </summary>
        /// <param name="nServerObjectId">object identifier of the object to find</param>
        /// <returns>The found server object else null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Note: ONLY for internal use. Do not call from outside code.
        /// </summary>
        /// <param name="nServerObjectId">object identifier of the object to find</param>
        /// <returns>The found server object else null</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                #region OID of this object

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                #endregion
                #region Not owned References

                if (_fieldBodyDimension != null)
                {
                    foundObject = ((InternalIObject)_fieldBodyDimension).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldLanes != null)
                {
                    foundObject = ((InternalIObject)_fieldLanes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                #endregion
                #region is should not search in owned objects because they can not be serviere objects
                #endregion
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// Note: ONLY for internal use. Do not call from outside code.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only load loaded objects</param>
        /// <param name="nHierarchyLevel">structur hierarchy to retrieve</param>
        /// <param name="dictServerObjects">Dictionary to store structure objects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        #region Not owned References
        #endregion
        }
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// Method to retrieve all subordinate objects of a server objecto
        /// </summary>
        /// <param name="childObjects">Object list to store structure objects</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
        #region OID of this object
        #endregion
        #region Not owned References
        #endregion
        #region Owned Objects
        #endregion
        }
        #endregion

        #region IsReferencedInHierarchy methods

        #region InternalIsReferencedInHierarchy(int nOid)
        /// <summary>
        /// Note: ONLY for internal use. Do not call from outside code.
        /// </summary>
        /// <param name="nOid">object identifier of the object to check</param>
        /// <returns>true, if the object is referenced in the hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Note: ONLY for internal use. Do not call from outside code.
        /// </summary>
        /// <param name="nOid">object identifier of the object to check</param>
        /// <returns>true, if the object is referenced in the hierarchy</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                #region OID of this object
                if (OID_Long == nOid)
                {
                    return true;
                }
                #endregion
                #region Not owned References
                if (_fieldBodyDimension != null)
                {
                    if (_fieldBodyDimension.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldBodyDimension).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldLanes != null)
                {
                    if (_fieldLanes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldLanes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion
                #region Owned Objects
                #endregion
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorSystemType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion


        #endregion
        #endregion
   } // ConveyorSystemType
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
