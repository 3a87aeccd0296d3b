/*
 * Wraps one nozzle changer type record from the server as a read-only proxy object. LoadData
 * copies a server data contract into the private fields and the four collections, remaps a
 * temporary negative OID and registers the object in the session's cache. The objects come from a
 * single load by OID or path, a batch load that tries the cache before the server, or a contract
 * already in hand. The query methods send this object's OID to the server and return the results
 * through out parameters. They share one retry pattern: an alive check, the call, then error
 * handling that advances a shared counter, all run under LockObject. The Find and IsReferenced
 * methods search this object and its collections by OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Drawing;
    using System.Diagnostics.CodeAnalysis;
    
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;    
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    
    /// <summary>
    /// Marked serializable, and the IDeserializationCallback hook re-attaches a rebuilt instance to
    /// a session. Every model property is a getter with no setter. In this class the backing fields
    /// are written only by LoadData or a field initializer, so their values come from the server
    /// contract and cannot be changed through this type.
    /// </summary>
    [Serializable()]
    public sealed class NozzleChangerType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Its type is the enum NozzleChangerType from the Proxy.Business.Types namespace, which
        /// has the same name as this class, so the full namespace keeps the two apart. LoadData
        /// fills it by casting the contract's ID_Int, and a cast to an enum accepts any int, so a
        /// value with no named member is kept as it is.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleChangerType _fieldID;
        private int _fieldSysTypeTime;
        /// <summary>
        /// LoadData replaces this with a new ListProxy on every call, so a reference taken from
        /// NozzleMagazines before a reload still points at the old list. It is null on an instance
        /// built with the parameterless constructor, because that constructor never calls LoadData.
        /// </summary>
        private ListProxy<NozzleMagazine> _fieldNozzleMagazines;
        private double _fieldOffsetZeroPointX;
        private double _fieldOffsetZeroPointY;
        private double _fieldSizeX;
        private double _fieldSizeY;
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// DrawPoints and MagazineLocationOffsets are both keyed by int and hold Point3d proxies
        /// built from the contract's dictionaries. Like the two lists, they are rebuilt from
        /// scratch on each LoadData.
        /// </summary>
        private DictionaryProxy<int, Point3d> _fieldDrawPoints;
        private ListProxy<NozzleMagazineType> _fieldAllowedNozzleMagazineTypes;
        /// <summary>
        /// Copied from the contract as it is. The property documentation calls it bit-packed nozzle
        /// types, but no bits are read or tested anywhere in this class.
        /// </summary>
        private int _fieldPossibleNozzleSort;
        private bool _fieldNozzlePerReceptacle;
        private DictionaryProxy<int, Point3d> _fieldMagazineLocationOffsets;
        private bool _fieldFixedMagazineConfiguration;
        private int _fieldStationDeviceId;

        /// <summary>
        /// Explicit interface implementation, called by the serialization runtime after the object
        /// graph has been rebuilt. The order matters. SetSessionInstance runs before _session is
        /// tested. A resource object is then added to the static-object cache under OID_Long.
        /// Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // With no session, or for an object that is not a resource, nothing is cached and only
            // the parent links are restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts at 4000, the same value as the DefaultValue attribute on HeadWaitTime, so an
        /// instance from the parameterless constructor reports 4000. LoadData overwrites it with
        /// the contract's HeadWaitTime.
        /// </summary>
        private int _fieldHeadWaitTime = 4000;

        //
        // Properties
        //

        /// <summary>
        /// Read-only.  Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [DocumentationAttribute("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleChangerType.Undefined)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleChangerType ID	
        {
            get
            {
                return _fieldID;
            }
        }
        
        /// <summary>
        /// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
        /// </summary>
        [DocumentationAttribute("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [RangeValue(0,2140000000)]
        [DefaultValue(4000)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime	
        {
            get
            {
                return _fieldHeadWaitTime;
            }
        }
        
        /// <summary>
        /// Read only.  Time (in seconds) until a head can fetch the next nozzle.  A nozzle changer with a SysTypeTime ) 0 cannot be used again by any head until the 'SysTypeTime' has passed. However, the head is free to proceed with its work.
        /// </summary>
        [DocumentationAttribute("Read only.  Time (in seconds) until a head can fetch the next nozzle.  A nozzle changer with a SysTypeTime ) 0 cannot be used again by any head until the 'SysTypeTime' has passed. However, the head is free to proceed with its work.")]
        [RangeValue(0,2140000000)]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SysTypeTime	
        {
            get
            {
                return _fieldSysTypeTime;
            }
        }
        
        /// <summary>
        /// Read only. Link to available nozzle magazines.
        /// </summary>
        [DocumentationAttribute("Read only. Link to available nozzle magazines.")]
        [CollectionType("NozzleMagazine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<NozzleMagazine> NozzleMagazines	
        {
            get
            {
                // Returns the field directly with no lazy load, so the result is null until
                // LoadData has run.
                return _fieldNozzleMagazines;
            }
        }
        
        /// <summary>
        /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.
        /// </summary>
        [DocumentationAttribute("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX	
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }
        }
        
        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [DocumentationAttribute("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY	
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }
        }
        
        /// <summary>
        /// X dimension of an object (in mm's).
        /// </summary>
        [DocumentationAttribute("X dimension of an object (in mm's).")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX	
        {
            get
            {
                return _fieldSizeX;
            }
        }
        
        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// </summary>
        [DocumentationAttribute("Y dimension (e.g., width) of an object (in mm's).")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY	
        {
            get
            {
                return _fieldSizeY;
            }
        }
        
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [DocumentationAttribute("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color	
        {
            get
            {
                // Color is a struct, so before LoadData this returns default(Color), which is
                // Color.Empty and not null, even though the DefaultValue attribute names null.
                return _fieldColor;
            }
        }
        
        /// <summary>
        /// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
        /// </summary>
        [DocumentationAttribute("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, Point3d> DrawPoints	
        {
            get
            {
                return _fieldDrawPoints;
            }
        }
        
        /// <summary>
        /// Link to a list of system-defined NozzleMagazineTypes objects, which define the physical characteristics of nozzle magazine.  A nozzle magazine fuctions as one of several matricies of receptacle for nozzles that is part of a nozzle changer.
        /// </summary>
        [DocumentationAttribute("Link to a list of system-defined NozzleMagazineTypes objects, which define the physical characteristics of nozzle magazine.  A nozzle magazine fuctions as one of several matricies of receptacle for nozzles that is part of a nozzle changer.")]
        [CollectionType("NozzleMagazineType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<NozzleMagazineType> AllowedNozzleMagazineTypes	
        {
            get
            {
                return _fieldAllowedNozzleMagazineTypes;
            }
        }
        
        /// <summary>
        /// Read only. Returns what types of nozzles are allowed via bit-packed nozzle type values.  Default: 0.
        /// </summary>
        [DocumentationAttribute("Read only. Returns what types of nozzles are allowed via bit-packed nozzle type values.  Default: 0.")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int PossibleNozzleSort	
        {
            get
            {
                return _fieldPossibleNozzleSort;
            }
        }
        
        /// <summary>
        /// Read only.  Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.
        /// </summary>
        [DocumentationAttribute("Read only.  Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.")]
        [DefaultValue(false)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool NozzlePerReceptacle	
        {
            get
            {
                return _fieldNozzlePerReceptacle;
            }
        }
        
        /// <summary>
        /// List of nozzle magazine offsets in regard to a nozzle changer type origin. Used for drawing purposes in  SIPLACE Pro Desk when configuring a nozzle changer in the context of a setup.
        /// </summary>
        [DocumentationAttribute("List of nozzle magazine offsets in regard to a nozzle changer type origin. Used for drawing purposes in  SIPLACE Pro Desk when configuring a nozzle changer in the context of a setup.")]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, Point3d> MagazineLocationOffsets	
        {
            get
            {
                return _fieldMagazineLocationOffsets;
            }
        }
        
        /// <summary>
        /// Specifies, if the magazine configuration can be modified or not
        /// </summary>
        [DocumentationAttribute("Specifies, if the magazine configuration can be modified or not")]
        [DefaultValue(false)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FixedMagazineConfiguration	
        {
            get
            {
                return _fieldFixedMagazineConfiguration;
            }
        }
        
        /// <summary>
        /// The device Id of the nozzle changer, that is used on the station software
        /// </summary>
        [DocumentationAttribute("The device Id of the nozzle changer, that is used on the station software")]
        [DefaultValue(0)]
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StationDeviceId	
        {
            get
            {
                return _fieldStationDeviceId;
            }
        }
        
        //
        // Constructors
        //
        /// <summary>
        /// Create a new instance of NozzleChangerType with default settings in the majority of cases.
        /// </summary>
        public NozzleChangerType() : base()
        {
            // Marks the object as loaded without fetching anything. Every property keeps its field
            // default: zeros, false, HeadWaitTime 4000, Color.Empty and null for the four
            // collections.
            IsLoaded = true;
        }

        /// <summary>
        /// Create a new instance of NozzleChangerType and obtain data from SIPLACE Pro Server.
        /// </summary>
        /// <param name='nOid'></param>
        /// <param name='session'></param>
        internal NozzleChangerType(Int64 nOid, Session session) : base(session)
        {
            // Loads synchronously inside the constructor. If every retry ends without an exception
            // escaping, the constructor still returns, with an object that LoadData never touched
            // and whose fields keep their defaults.
            Load(nOid);
        }

        /// <summary>
        /// Create a new instance of NozzleChangerType and obtain data from SIPLACE Pro Server.
        /// </summary>
        /// <param name='strPath'></param>
        /// <param name='session'></param>
        internal NozzleChangerType(String strPath, Session session) : base(session)
        {
            // Same as the OID constructor, but the server lookup is by path string, and a failed
            // retry run also leaves the fields at their defaults.
            Load(strPath);
        }

        /// <summary>
        /// Create a new instance of NozzleChangerType and copy data from existing data contract
        /// instance. The new instance will be loaded but will not receive any data from SIPLACE
        /// Pro Server. Any offspring will be initialized lazily on demand.
        /// </summary>
        /// <param name='data'>The data contract instance from which to take over data</param>
        /// <param name='session'></param>
        internal NozzleChangerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType data, Session session) : base(session)
        {
            // Uses data already in hand, so no server call happens. LoadData still applies the
            // negative-OID mapping and adds the object to the session cache.
            LoadData(data);
        }

        internal NozzleChangerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when data is another NamedObjectBase
            // subtype, whereas LoadDataFromBase uses as and ignores a mismatch. A null data passes
            // the cast and then fails inside LoadData, which reads data.OID_Long first.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType)data);
        }
        
        
        /// <summary>
        /// Batch loader that answers what it can from the session's object cache and fetches the
        /// rest with one LoadMultiple call. The keys of the returned dictionary are OIDs. The
        /// caller's idsOfObjects list is modified in place: ids found in the cache are removed from
        /// it.
        /// </summary>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> objects = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType> serverObjects = null;            

            foreach (long nOid in idsOfObjects)
            {
                // Because of the as cast, a cached object of another type under the same OID
                // counts as a miss and is requested from the server.
                NozzleChangerType cachedObject = session.ObjectCache.GetServerObject(nOid) as NozzleChangerType;
                if (cachedObject != null)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so an id that
                    // appears twice in the list and is found in the cache makes this call throw.
                    objects.Add(nOid, cachedObject);
                }
            }

            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pair in objects)
            {
                // The removal runs after the scan, not inside the foreach over idsOfObjects, so
                // that list is not changed while it is being enumerated. List.Remove drops only
                // the first match. Example: ids [7, 9, 12] with 9 cached leave [7, 12] for the
                // server.
                idsOfObjects.Remove(pair.Key);
            }

            // Every id was served from the cache, so no channel is requested.
            if (idsOfObjects.Count == 0)
            {
                return objects;
            }
            
            // Retry counter handed to the helpers by ref. This method never changes i itself, so
            // the loop ends only by break after a successful call or once a helper raises i to
            // session.MaxNumberOfRetryAttempts.
            int i = 0;
            while (i < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the service is marked dead and the session is not initializing, this pass
                    // only probes the connection and a later pass makes the real request. During
                    // initialization the request goes through even when IsServiceAlive is false.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref i);
                    }
                    else
                    {
                        // The channel is fetched inside the loop, so each attempt after a
                        // communication error uses whatever channel SessionManager returns at that
                        // moment.
                        INozzleChangerType channel = SessionManager.GetChannel<INozzleChangerType>("INozzleChangerType", session);
                        serverObjects = channel.LoadMultiple(idsOfObjects);
                        // A successful call sets the session's alive flag, so later calls on this
                        // session skip the probe branch.
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication and socket errors go to the helper together with the counter.
                    // The loop tries again while i stays below the limit.
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce, session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, se, session);
                }
                catch (System.Exception ex)
                {
                    // Any other exception is logged and rethrown unchanged, and the cached objects
                    // gathered so far are not returned.
                    Logger.DoLog("NozzleChangerType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                    Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // serverObjects is still null when no attempt succeeded. In that case only the cache
            // hits are returned, and no error is raised.
            if (serverObjects != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType> serverObject in serverObjects)
                {
                    // Entries with a null contract value are skipped, so an id the server could
                    // not resolve is absent from the result.
                    if (serverObject.Value != null)
                    {
                        // Goes through the contract constructor, so LoadData adds each new proxy
                        // to the session's ObjectCache.
                        NozzleChangerType instance = new NozzleChangerType(serverObject.Value, session);
                        objects.Add(serverObject.Key, instance);
                    }
                }
            }
            return objects;
        }
        
        /// <summary>
        /// Fetches one contract by OID through LoadNi_Long and copies it in with LoadData. The
        /// whole retry loop runs under LockObject, so other locked calls on this object wait
        /// through every attempt, network time included. LoadData takes the same lock again, and a
        /// C# lock is reentrant on one thread, so this does not deadlock.
        /// </summary>
        private void Load(Int64 nOid)
        {
            int iRetry = 0;
            lock (LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi_Long(nOid));
							// The alive flag is set and the method returns only after LoadData
							// completes. If LoadData throws, the flag is left unchanged and the
							// exception goes to the catch clauses below.
							SessionInstance.IsServiceAlive = true;
							return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("NozzleChangerType.Load(long nOid): Got exception!", 
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based version of the loader above. Unlike the OID overload, it has no
        /// IsServiceAlive check, so each pass calls LoadNi directly even when the session has
        /// marked the service dead.
        /// </summary>
        private void Load(String strPath)
        {
            int iRetry = 0;
            lock (LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						return;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("NozzleChangerType.Load(string strPath): Got exception!", 
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Load object's data from a base data contract instance
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast turns a null or a contract of another type into null, and then the
            // method does nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType nozzleChangerType = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType;
            if (nozzleChangerType != null)
            {
                LoadData(nozzleChangerType);
            }
        }
        
        /// <summary>
        /// Load objects data contract content
        /// The object itself has no data. 
        /// The content of the object is read from the server. Since the object is a resource, the
        /// request to the server can be skipped, in this case the contract is taken as it is.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType data)
        {
            // LockObject is held for the whole copy, so no other locked member of this object sees
            // a half-filled state.
            lock (LockObject)
            {
                // data must not be null, because this log call reads data.OID_Long before any
                // check.
                Logger.DoLog("Loading NozzleChangerType with OID: {0}", data.OID_Long);
            
				// A resource object that is already loaded ignores new data completely. This also
				// covers Reload, which still fetches from the server and then leaves the object as
				// it was.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				
				// Cleared before the copy and set again only on the last line. An exception
				// partway through therefore leaves IsLoaded false, and a later LoadData then runs
				// in full even for a resource object.
				IsLoaded = false;

				// A negative OID is replaced by its entry in the session's MapOids when one
				// exists. Example: data.OID_Long of -5 with MapOids[-5] = 1234 gives the object
				// OID 1234, and the contract itself is changed to 1234 as well. A negative OID
				// with no entry, or any non-negative OID, is used unchanged.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is fixed before base.LoadData and before the cache registration further
                // down, which stores the object under OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The scalar fields are copied first. The object is added to the cache before the
                // collections are rebuilt, so at that moment its collection fields still hold the
                // previous load's lists or null.
                _fieldID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleChangerType)data.ID_Int;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldSysTypeTime = data.SysTypeTime;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldColor = data.Color;
				_fieldPossibleNozzleSort = data.PossibleNozzleSort;
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
                _fieldFixedMagazineConfiguration = data.FixedMagazineConfiguration;
                _fieldStationDeviceId = data.StationDeviceId;
				
				SetAsResourceObject();
                // The object is stored under its possibly remapped OID, so lookups by the
                // temporary negative id will not find it here.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                
                // A new list is created on each load, with the two false arguments passed as
                // given. Each magazine is looked up or created by ObjectInstanceHelper with this
                // list as its owner. It is then appended through AddInternal with -1 as the
                // position argument, the same value used for every collection in this method.
                _fieldNozzleMagazines = new ListProxy<NozzleMagazine>(SessionInstance, this, false, false);
                // A null collection in the contract leaves an empty list rather than null, so
                // after a load NozzleMagazines always returns a list.
                if (data.NozzleMagazines != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine NozzleMagazinesItem in data.NozzleMagazines)
                    {
                        NozzleMagazine nozzleMagazine = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine, NozzleMagazine>(SessionInstance, NozzleMagazinesItem, _fieldNozzleMagazines);
                        _fieldNozzleMagazines.AddInternal(nozzleMagazine, -1);
                    }
                }
                
                // Each DictionaryProxy gets its own one-element list holding false as its last
                // constructor argument. MagazineLocationOffsets builds a separate list the same
                // way below.
                List<bool> sorted = new List<bool>();
                sorted.Add(false);
                _fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, sorted);
                if (data.DrawPoints != null)
                {
                    foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> kvpItem in data.DrawPoints)
                    {
                        int key = kvpItem.Key;
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d value = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d)kvpItem.Value;
                        // Created as a non-server child owned by the dictionary. The contract's
                        // int key becomes the proxy key unchanged, so keys 0, 1 and 2 in the data
                        // stay 0, 1 and 2 here.
                        Point3d DrawPointsItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, value, _fieldDrawPoints, false);
                        _fieldDrawPoints.AddInternal(key, DrawPointsItem, -1);
                    }
                }
                _fieldAllowedNozzleMagazineTypes = new ListProxy<NozzleMagazineType>(SessionInstance, this, false, false);
                if (data.AllowedNozzleMagazineTypes != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType NozzleMagazineTypesItem in data.AllowedNozzleMagazineTypes)
                    {
                        // Allowed magazine types are resolved through GetOrCreateStatic with no
                        // owner argument, unlike the magazines, which are created with their list
                        // as owner.
                        NozzleMagazineType nozzleMagazineType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType, NozzleMagazineType>(SessionInstance, NozzleMagazineTypesItem);
                        _fieldAllowedNozzleMagazineTypes.AddInternal(nozzleMagazineType, -1);
                    }
                }
                
                List<bool> sorted1 = new List<bool>();
                sorted1.Add(false);
                _fieldMagazineLocationOffsets = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, sorted1);
                if (data.MagazineLocationOffsets != null)
                {
                    foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> kvpItem in data.MagazineLocationOffsets)
                    {
                        int key = kvpItem.Key;
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d value = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d)kvpItem.Value;
                        Point3d MagazineLocationOffsetsItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, value, _fieldMagazineLocationOffsets, false);
                        _fieldMagazineLocationOffsets.AddInternal(key, MagazineLocationOffsetsItem, -1);
                    }
                }
				// Object type, completion hook and loaded flag are set last, after all four
				// collections exist, so OnLoadDataComplete sees the finished state.
				UpdateObjectType(ObjectType.NozzleChangerType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches again by the current OID_Long, with the same alive check and retry pattern as
        /// Load(long). For a resource object that is already loaded, LoadData returns at once and
        /// the fetched contract is dropped.
        /// </summary>
        public override void Reload()
        {
            int iRetry = 0;
            lock (LockObject)
            {
                while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType dataObject = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(dataObject);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("NozzleChangerType.Reload(): Got exception!",
                            Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        
        
        //
        // Other methods
        //
        public void GetOffsetZeroPoint(out Double pdX, out Double pdY)
        {
            // The outer try only logs and rethrows. Inside the loop, only communication and socket
            // errors are caught, so any other exception leaves the loop and the lock and ends up
            // here.
            try
            {
                double pdXParam = 0.0;
                double pdYParam = 0.0;
                // The out parameters are assigned first, as C# requires before any exit. If every
                // attempt fails, they stay 0.0 and the method returns normally.
                pdX = 0.0;
                pdY = 0.0;
                int iRetry = 0;
                lock (LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                // The values come from this server call, not from the
                                // OffsetZeroPointX and OffsetZeroPointY fields copied by LoadData.
                                GetChannel().GetOffsetZeroPoint_Long(OID_Long, out pdXParam, out pdYParam);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }
                }
                // These casts are identity conversions from double to double and do not change the
                // values.
                pdX = (System.Double)pdXParam;
                pdY = (System.Double)pdYParam;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetOffsetZeroPoint(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Same structure as GetOffsetZeroPoint but calls GetSize_Long. The result comes from the
        /// server, not from the SizeX and SizeY fields set by LoadData.
        /// </summary>
        public void GetSize(out Double pdX, out Double pdY)
        {
            try
            {
                double pdXParam = 0.0;
                double pdYParam = 0.0;
                // Zero is what the caller receives if the retry budget runs out without a
                // successful call.
                pdX = 0.0;
                pdY = 0.0;
                int iRetry = 0;
                lock (LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                GetChannel().GetSize_Long(OID_Long, out pdXParam, out pdYParam);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }
                }
                pdX = (System.Double)pdXParam;
                pdY = (System.Double)pdYParam;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetSize(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets both counts from the server for this object's OID, using the same lock and retry
        /// pattern. Both counts are 0 when no attempt succeeds.
        /// </summary>
        public void GetTrayAndPocketCount(out Int32 plTrayCount, out Int32 plPocketCount)
        {
            try
            {
                int plTrayCountParam = 0;
                int plPocketCountParam = 0;
                plTrayCount = 0;
                plPocketCount = 0;
                int iRetry = 0;
                lock (LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                GetChannel().GetTrayAndPocketCount_Long(OID_Long, out plTrayCountParam, out plPocketCountParam);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }
                }
                plTrayCount = (System.Int32)plTrayCountParam;
                plPocketCount = (System.Int32)plPocketCountParam;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetTrayAndPocketCount(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Asks the server for the tray and pocket index that belong to a magazine and receptacle.
        /// GetTrayAndPocket does the reverse mapping.
        /// </summary>
        public void GetTrayAndPocketIndex(NozzleMagazine pNozzleMagazine, ReceptacleNC pReceptacleNC, out Int32 plTrayIndex, out Int32 plPocketIndex)
        {
            try
            {
                // Only OIDs are sent over the channel. A null magazine or receptacle is sent as a
                // null OID and is not rejected here.
                Nullable<long> pNozzleMagazineParam = pNozzleMagazine == null ? null : (Nullable<long>)pNozzleMagazine.OID_Long;
                Nullable<long> pReceptacleNCParam = pReceptacleNC == null ? null : (Nullable<long>)pReceptacleNC.OID_Long;
                int plTrayIndexParam = 0;
                int plPocketIndexParam = 0;
                plTrayIndex = 0;
                plPocketIndex = 0;
                int iRetry = 0;
                lock (LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                GetChannel().GetTrayAndPocketIndex_Long(OID_Long, pNozzleMagazineParam, pReceptacleNCParam, out plTrayIndexParam, out plPocketIndexParam);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }
                }
                plTrayIndex = (System.Int32)plTrayIndexParam;
                plPocketIndex = (System.Int32)plPocketIndexParam;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetTrayAndPocketIndex(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reverse of GetTrayAndPocketIndex: the server returns contract objects for a tray and
        /// pocket index, and this method wraps them as proxies.
        /// </summary>
        public void GetTrayAndPocket(Int32 lTrayIndex, Int32 lPocketIndex, out NozzleMagazine ppNozzleMagazine, out ReceptacleNC ppReceptacleNC)
        {
            try
            {
                int lTrayIndexParam = lTrayIndex;
                int lPocketIndexParam = lPocketIndex;
                // The contract results start as null, so a failed call or an empty answer gives
                // null out parameters.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine ppNozzleMagazineParam = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC ppReceptacleNCParam = null;
                ppNozzleMagazine = null;
                ppReceptacleNC = null;
                int iRetry = 0;
                lock (LockObject)
                {
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            }
                            else
                            {
                                GetChannel().GetTrayAndPocket_Long(OID_Long, lTrayIndexParam, lPocketIndexParam, out ppNozzleMagazineParam, out ppReceptacleNCParam);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }
                }
                
                // Proxies are built only when this object has a ServerParentNamed. Without one,
                // both out parameters stay null even if the server returned data. Each result is
                // created as a non-server child with this object as its owner.
                if (ServerParentNamed != null && ppNozzleMagazineParam != null)
                {
                    ppNozzleMagazine = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleMagazine>(SessionInstance, ppNozzleMagazineParam, this, false);
                }
                
                if (ServerParentNamed != null && ppReceptacleNCParam != null)
                {
                    ppReceptacleNC = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ReceptacleNC>(SessionInstance, ppReceptacleNCParam, this, false);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetTrayAndPocket(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// The channel is looked up from SessionManager on every call, by contract name and
        /// session. No channel reference is kept in a field.
        /// </summary>
        private INozzleChangerType GetChannel()
        {
            return SessionManager.GetChannel<INozzleChangerType>("INozzleChangerType", SessionInstance);
        }
        
        /// <summary>
        /// Returns a channel obtained the same way as the one all server calls in this class use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// The obsolete int overloads here and below widen the id to long and forward it. Every int
        /// fits in a long, so no id changes.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        { 
            return FindObject((Int64)nOid);  
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome on every path. When InternalFindObject throws, pIObject is still null, so the
        /// error entry is followed by a did-not-find entry.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject pIObject = null;
            // The start entry is written only when debug logging is enabled. This method writes
            // the outcome entry in finally with no such check.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            try
            {
                pIObject = InternalFindObject(nOid);
                return pIObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.FindObject(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pIObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, pIObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        { 
            return FindObjectDeep((Int64)nOid);  
        }
        /// <summary>
        /// Same wrapper pattern around InternalFindObjectDeep, which also searches inside the four
        /// collections.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject pIObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            try
            {
                pIObject = InternalFindObjectDeep(nOid);
                return pIObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.FindObjectDeep(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pIObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, pIObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
        }
        
        /// <summary>
        /// A null dictionary is rejected before the try, so that failure is not logged as an
        /// internal error. InternalGetChildServerObjects has an empty body in this class, so no
        /// entries are added, and the logged count is however many entries the caller's dictionary
        /// already held.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
                
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetChildServerObjects(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
            return;
        }

        /// <summary>
        /// InternalGetChildSubObjects is empty here, so childObjects comes back unchanged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.GetChildSubObjects(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            return;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        { 
            return FindServerObject((Int64)nServerObjectId);  
        }
        /// <summary>
        /// Wrapper around InternalFindServerObject, with the same start, error and outcome logging
        /// as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject pIObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            try
            {
                pIObject = InternalFindServerObject(nServerObjectId);
                return pIObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.FindServerObject(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pIObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, pIObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        { 
            return IsReferencedInHierarchy((Int64)nOid);  
        }
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy. pRetVal starts false, so when an
        /// exception is thrown the finally entry reports false after the error has been logged.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool pRetVal = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            try
            {
                pRetVal = InternalIsReferencedInHierarchy(nOid);
                return pRetVal;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.IsReferencedInHierarchy(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, pRetVal, ToString());
            }
        }

        /// <summary>
        /// Only the first property of the operation is processed, and any further entries are left
        /// as they are. OnCustomUndo receives its id and value, and its return value is written
        /// back into that UndoProperty. This method changes no field of this object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object propertyValue = undoProperty.Value;
            
            propertyValue = OnCustomUndo(propertyId, propertyValue);
            
            undoProperty.Value = propertyValue;
            
            return ;            
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        { 
            return InternalFindObject((Int64)nOid);  
        }
        /// <summary>
        /// Checks this object's own OID first, then delegates to InternalFindSubObject. Unlike
        /// InternalFindObjectDeep, it does not search the four collection fields here.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.InternalFindObject(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        { 
            return InternalFindObjectDeep((Int64)nOid);  
        }
        /// <summary>
        /// Depth-first search in a fixed order: this object, then NozzleMagazines, DrawPoints,
        /// AllowedNozzleMagazineTypes and MagazineLocationOffsets, and finally
        /// OnInternalFindObjectDeep. The first match wins. Each collection is tested both by its
        /// own OID and by a search inside it. Null collections, as on an unloaded instance, are
        /// skipped.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject pIObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Example: if nOid equals the OID of the NozzleMagazines list itself, the list is
                // returned. If it matches a magazine inside the list, that magazine is returned.
                // Otherwise the search moves on to DrawPoints.
                if (_fieldNozzleMagazines != null)
                {
                    if (_fieldNozzleMagazines.OID_Long == nOid)
                    {
                        return _fieldNozzleMagazines;
                    }
                    pIObject = ((InternalIObject)_fieldNozzleMagazines).InternalFindObjectDeep(nOid);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return _fieldDrawPoints;
                    }
                    pIObject = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldAllowedNozzleMagazineTypes != null)
                {
                    if (_fieldAllowedNozzleMagazineTypes.OID_Long == nOid)
                    {
                        return _fieldAllowedNozzleMagazineTypes;
                    }
                    pIObject = ((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalFindObjectDeep(nOid);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldMagazineLocationOffsets != null)
                {
                    if (_fieldMagazineLocationOffsets.OID_Long == nOid)
                    {
                        return _fieldMagazineLocationOffsets;
                    }
                    pIObject = ((InternalIObject)_fieldMagazineLocationOffsets).InternalFindObjectDeep(nOid);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                // Reached only when nothing above matched. Its result is returned as is, which can
                // be null.
                pIObject = OnInternalFindObjectDeep(nOid);
                return pIObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.InternalFindObjectDeep(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        { 
            return InternalFindServerObject((Int64)nServerObjectId);  
        }
        /// <summary>
        /// Same search order as InternalFindObjectDeep, but the collections' own OIDs are not
        /// compared. Only objects found inside them by their InternalFindServerObject count as a
        /// match.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject pIObject = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldNozzleMagazines != null)
                {
                    pIObject = ((InternalIObject)_fieldNozzleMagazines).InternalFindServerObject(nServerObjectId);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    pIObject = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldAllowedNozzleMagazineTypes != null)
                {
                    pIObject = ((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalFindServerObject(nServerObjectId);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                if (_fieldMagazineLocationOffsets != null)
                {
                    pIObject = ((InternalIObject)_fieldMagazineLocationOffsets).InternalFindServerObject(nServerObjectId);
                    if (pIObject != null)
                    {
                        return pIObject;
                    }
                }
                pIObject = OnInternalFindServerObject(nServerObjectId);
                return pIObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.InternalFindServerObject(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Empty body, so this type reports no child server objects and GetChildServerObjects
        /// leaves the caller's dictionary unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
        }
        
        /// <summary>
        /// Empty body as well, so GetChildSubObjects adds nothing to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        { 
            return InternalIsReferencedInHierarchy((Int64)nOid);  
        }
        /// <summary>
        /// Returns true as soon as nOid is this object's OID, a collection's own OID, or referenced
        /// inside a collection, checked in the same order as InternalFindObjectDeep. When none of
        /// these match, OnInternalIsReferencedInHierarchy decides the result.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldNozzleMagazines != null)
                {
                    if (_fieldNozzleMagazines.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldNozzleMagazines).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldAllowedNozzleMagazineTypes != null)
                {
                    if (_fieldAllowedNozzleMagazineTypes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldAllowedNozzleMagazineTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldMagazineLocationOffsets != null)
                {
                    if (_fieldMagazineLocationOffsets.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldMagazineLocationOffsets).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleChangerType.InternalIsReferencedInHierarchy(): Got exception!", 
                    Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
