/*
 * Client-side proxy for one printer type record held by a remote service. It fetches the record
 * over a service channel and copies its sizes, zero-point offsets, default software version, draw
 * points and conveyor systems into local fields, which it exposes read-only. Each server fetch (by
 * OID, by path, as a batch, or through Reload) runs in a retry loop that checks the session's
 * liveness flag, hands communication and socket failures to ReliableChannelHelper, and passes the
 * returned data to LoadData. LoadData holds LockObject, maps temporary negative OIDs through the
 * session, registers the instance in the session object cache and rebuilds both collections. The
 * find and hierarchy methods check this object first, then its two collections, then the
 * base-class hooks, and the public versions wrap the internal ones with logging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using SessionProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region PrinterType
    /// <summary>
    /// Implementation of the PrinterType service.
    /// </summary>
    [Serializable]
    public sealed class PrinterType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region fields
        /// <summary>
        /// Size and offset values are copied from the transfer object in LoadData. None of them has
        /// a setter, so they change only when LoadData copies new data.
        /// </summary>
        private double _fieldSizeX;
        private double _fieldSizeY;
        private double _fieldSizeZ;
        /// <summary>
        /// Zero-point offsets are filled in the same LoadData pass as the sizes above and are read
        /// through the matching getters only.
        /// </summary>
        private double _fieldOffsetZeroPointX;
        private double _fieldOffsetZeroPointY;
        private double _fieldOffsetZeroPointZ;
        /// <summary>
        /// LoadData assigns a new DictionaryProxy on every load. A reference taken earlier from
        /// DrawPoints keeps the old instance and does not see entries from a later load.
        /// </summary>
        private DictionaryProxy<int, Point3d> _fieldDrawPoints;
        /// <summary>
        /// Replaced by a new ListProxy on every LoadData, the same way as the draw points
        /// dictionary. Callers holding the old list keep the old contents.
        /// </summary>
        private ListProxy<StaticPrinterConveyorSystem> _fieldStaticConveyorSystems;
        /// <summary>
        /// Copied unchanged from the data, including null. It stays null on an instance built by
        /// the default constructor until data is loaded.
        /// </summary>
        private string _fieldDefaultSoftwareVersion;
        #endregion

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. It attaches the instance to the
        /// deserialization session before any step that uses a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the null check and the cache registration below
            // both read _session.
            SetSessionInstance(SessionProxyArch.InitializingSessionForDeserialization);
            // Only resource objects go into the static part of the cache, and only when a session
            // was obtained. Otherwise this callback adds nothing to the cache.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the instance has been registered in the cache.
            SetParentsAfterDeserialization();
        }

        #region constructors
        /// <summary>
        /// Default constructor...necessary for de-serialization.
        /// </summary>
        public PrinterType()
        {
            // Marks the instance as loaded although no data has been read. Once the object is a
            // resource object, a later LoadData returns early without copying anything.
            IsLoaded = true;
        }

        /// <summary>
        /// Constructor that uses the given oid to load the instance from the server.
        /// </summary>
        /// <param name="nOid">OID of object to load from server.</param>
        /// <param name="session">the session associated with the printer type.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">[PrinterType]: Communicationproblem occured!</exception>
        internal PrinterType(long nOid, SessionProxyArch session)
            : base(session)
        {
            // Fetches by OID inside the retry loop. The base constructor has already attached the
            // session that Load reads through SessionInstance.
            Load(nOid);
        }

        /// <summary>
        /// Constructor to instantiate the printer type from the printer type proxy.
        /// </summary>       
        /// <remarks>Path for printer type MUST be set!</remarks>
        /// <param name="strPath">unique ni path saved in XML File</param>
        /// <param name="session">the session associated with the printer type.</param>
        internal PrinterType(string strPath, SessionProxyArch session)
            : base(session)
        {
            // Fetches by path. Unlike the OID load, this route skips the liveness check and calls
            // the service on every attempt.
            Load(strPath);
        }

        /// <summary>
        /// Generated constructor to load the object from the persisten data transfer object.
        /// </summary>
        /// <param name="data">printer type data.</param>
        /// <param name="session">the session associated with the printer type.</param>
        internal PrinterType(Contracts.Data.Business.Objects.PrinterType data, SessionProxyArch session)
            : base(session)
        {
            // No server call is made. The given transfer object is copied in directly through
            // LoadData.
            LoadData(data);
        }

        /// <summary>
        /// Constructor to load the object from a named data transfer object holding printer type data.
        /// </summary>
        /// <param name="data">printer type data.</param>
        /// <param name="session">the session associated with the printer type.</param>
        internal PrinterType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, SessionProxyArch session)
            : base(session)
        {
            // The explicit cast throws InvalidCastException when the named data is not printer
            // type data. LoadDataFromBase, by contrast, ignores such data silently.
            LoadData((Contracts.Data.Business.Objects.PrinterType)data);
        }
        #endregion

        /// <summary>
        /// Loads the printer type object instances from the server using the list of object ids provided.
        /// </summary>
        /// <param name="idsOfObjects">the list of object ids of objects to retrieve from the server.</param>
        /// <param name="session">the session associated with the printer type.</param>
        /// <returns>the dictionary containing printer type proxy objects.</returns>
        internal static Dictionary<long, Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects,
            SessionProxyArch session)
        {
            // Returns the cached instances plus new ones built from a single LoadMultiple call.
            // Example: for ids 5, 7 and 9 with 7 cached, 7 comes from the cache, the list shrinks
            // to 5 and 9, and only those two go to the server. The capacity here is based on the
            // count before cached ids are removed.
            var objectsToReturn = new Dictionary<long, Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            // Stays null if no attempt reaches the service. In that case only the cached objects
            // are returned.
            Dictionary<long, Contracts.Data.Business.Objects.PrinterType> datas = null;
            // Passed by reference to ReliableChannelHelper. The loop runs while this value is
            // below the session's MaxNumberOfRetryAttempts.
            int nRetry = 0;

            // take the objects that are already cached
            foreach (var id in idsOfObjects)
            {
                // The as cast gives null for an id cached under another type, so that id is not
                // taken from the cache and is requested from the server.
                var pPrinterType = session.ObjectCache.GetServerObject(id) as PrinterType;

                if (pPrinterType != null)
                {
                    // A cached id that appears twice in the input makes Add throw
                    // ArgumentException on its second occurrence.
                    objectsToReturn.Add(id, pPrinterType);
                }
            }

            // remove already existing objects so that they won't be loaded again
            foreach (var dict in objectsToReturn)
            {
                // This changes the caller's list, which afterwards holds only the ids that were
                // not cached. List.Remove drops only the first occurrence of each id.
                idsOfObjects.Remove(dict.Key);
            }

            // When every id was cached, no channel is requested at all.
            if (idsOfObjects.Count > 0)
            {
                while (nRetry < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down and the session is not initializing, an
                        // attempt only probes liveness. The real call waits for a later iteration.
                        if (!session.IsServiceAlive && (session.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref nRetry);
                        }
                        else
                        {
                            // One round trip fetches all remaining ids. A successful call sets the
                            // alive flag and leaves the loop.
                            datas = SessionManager.GetChannel<IPrinterType>("IPrinterType", session).LoadMultiple(idsOfObjects);
                            // Marking the service alive lets later requests on this session skip
                            // the liveness probe.
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // HandleCommunicationError receives the retry counter by reference. The
                        // loop tries again only while that counter is below the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, session);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, session);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception type is logged and rethrown, which ends the loop and
                        // the method at once.
                        Logger.DoLog("PrinterType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Entries with a null value are skipped, so the result can hold fewer ids than
                // were asked for.
                if (datas != null)
                {
                    foreach (var data in datas)
                    {
                        if (data.Value != null)
                        {
                            // create the objects
                            PrinterType printerType = new PrinterType(data.Value, session);

                            // save the printer types to the result dictionary
                            objectsToReturn.Add(data.Key, printerType);
                        }
                    }
                }
            }

            // return the result
            return objectsToReturn;
        }

        #region Load methods
        /// <summary>
        /// Loads the data from the server.
        /// </summary>
        /// <param name="nOid">OID of the object to load from the server.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">[PrinterType]: Communicationproblem occured!</exception>
        private void Load(long nOid)
        {
            // The whole retry loop runs under LockObject, so a concurrent load on the same
            // instance waits until this fetch ends.
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same liveness gate as in LoadObjects: with the service down and no
                        // initialization in progress, this pass only probes, and the counter
                        // passed by reference decides how many passes remain.
                        if (!SessionInstance.IsServiceAlive && (SessionInstance.IsInitializing == false))
                        {
                            // check if service is now alive again
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // load all the data
                            var data = GetChannel().LoadNi_Long(nOid);
                            // LoadData takes LockObject again on the same thread. C# locks are
                            // reentrant, so this does not block.
                            LoadData(data);

                            // The alive flag is set only after LoadData returns without throwing.
                            // The return then leaves both the loop and the lock.
                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // check for faulty communication
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket failures are handled the same way as communication failures and
                        // consume the same retry budget.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the OID overload's name and rethrown
                        // unchanged.
                        Logger.DoLog("PrinterType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the data from the server.
        /// </summary>
        /// <param name="strPath">unique path of the object to load from the server.</param>
        /// <exception cref="System.ServiceModel.CommunicationException">[PrinterType]: Communicationproblem occured!</exception>
        private void Load(string strPath)
        {
            // Same lock and retry structure as the OID overload, keyed by path instead.
            int nRetry = 0;
            lock (LockObject)
            {
                // No liveness check is made here. Each pass calls the service directly, so a down
                // service is noticed only through the exceptions caught below.
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // load all the data
                        var data = GetChannel().LoadNi(strPath);
                        // Path-loaded data goes through the same LoadData, including the
                        // negative-OID mapping and cache registration.
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;

                        return;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // check for faulty communication
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown, ending the retries at
                        // once.
                        Logger.DoLog("PrinterType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Entry point for base-class code that holds only the generic data type. Data of any other
        /// type, and null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // perform format conversion, if necessary
            Contracts.Data.Business.Objects.PrinterType dataPrinterType = data as Contracts.Data.Business.Objects.PrinterType;
            if (dataPrinterType != null)
            {
                LoadData(dataPrinterType);
            }
        }

        /// <summary>
        /// Internal method to load the data.
        /// </summary>
        /// <param name="data">actual data to be loaded.</param>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterType data)
        {
            // The whole copy runs under LockObject. IsLoaded is false while it runs and becomes
            // true again only at the very end.
            lock (LockObject)
            {
                // A null data argument fails here with NullReferenceException, before any state is
                // changed.
                Logger.DoLog("Loading PrinterType with OID: {0}", data.OID_Long);

                #region Check if object has already been initialized
                // The check is read under the lock, so only the first load of a resource object
                // copies data. Later calls, including those from Reload, return here.
                if (IsLoaded && IsResourceObject)
                {
                    // loading in multiple threads is ok but causes problems for static objects. Therefore exclude static objects first.
                    return;
                }
                #endregion

                #region Set lock for thread safe operations
                // Cleared before copying so IsLoaded reports the object as incomplete. If any
                // later step throws, it stays false.
                IsLoaded = false;
                #endregion

                #region Get object to fill, if it's in the local cache
                // A negative OID is looked up in the session's MapOids and, when found, written
                // back into the caller's data object. Example: OID -3 with a map entry -3 to 1200
                // is stored as 1200. A negative OID without an entry is kept.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                // Set before base.LoadData and before cache registration, both of which see the
                // final OID.
                SetOid(data.OID_Long);
                #endregion

                #region Simple Properties
                // Base-class fields are filled before this class's own fields.
                base.LoadData(data);

                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldDefaultSoftwareVersion = data.DefaultSoftwareVersion;

                // Each time this point is reached, the object is registered in the named-object
                // cache under its final OID. The deserialization path uses AddStaticObject
                // instead.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                #endregion

                #region Collection Properties
                // CollectionType: int, stereoType: object
                var containerIsEmpty = new List<bool>();
                // A fresh one-element list holding false is built on every load and handed to the
                // dictionary proxy below.
                containerIsEmpty.Add(false);

                // Both collections are recreated rather than cleared, so earlier contents are
                // dropped together with the old instances.
                _fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, containerIsEmpty);

                // Null DrawPoints in the data leaves an empty dictionary, never a null one.
                if (data.DrawPoints != null)
                {
                    foreach (var dict in data.DrawPoints)
                    {
                        int key = dict.Key;
                        Contracts.Data.Business.Objects.Point3d dataValue = dict.Value;

                        // Each transfer Point3d becomes a proxy Point3d through
                        // ObjectInstanceHelper, with the new dictionary passed as its container.
                        Point3d objectValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, dataValue, _fieldDrawPoints, false);

                        // Keys keep the data's integer values, and entries are added through
                        // AddInternal rather than a public add.
                        _fieldDrawPoints.AddInternal(key, objectValue, -1L);
                    }
                }

                // CollectionType: StaticPrinterConveyorSystem, stereoType: StaticObject
                _fieldStaticConveyorSystems = new ListProxy<StaticPrinterConveyorSystem>(SessionInstance, this, false, false);

                // Null conveyor data also leaves an empty list rather than null.
                if (data.StaticConveyorSystems != null)
                {
                    foreach (var element in data.StaticConveyorSystems)
                    {
                        // The static variant of the helper is used here, matching the StaticObject
                        // stereotype declared on StaticConveyorSystems.
                        var newElement = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticPrinterConveyorSystem,
                            StaticPrinterConveyorSystem>(SessionInstance, element, _fieldStaticConveyorSystems);

                        // Elements keep the order in which the data enumerates them.
                        _fieldStaticConveyorSystems.AddInternal(newElement, -1L);
                    }
                }
                #endregion

                // The type tag and the completion hook run while IsLoaded is still false, after
                // all fields and both collections are in place.
                UpdateObjectType(ObjectType.PrinterType);
                OnLoadDataComplete(data);

                #region Set lock for thread safe operations
                // Set only on the normal path. An exception earlier leaves the flag false.
                IsLoaded = true;
                #endregion
            }

        }

        #region IProxy Members

        /// <summary>
        /// Reloads the data from the server. Currently used for resource reshare.
        /// </summary>
        public override void Reload()
        {
            // Re-fetches by this instance's current OID. The data goes through LoadData, which
            // returns early when this instance is an already-loaded resource object.
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && (SessionInstance.IsInitializing == false))
                        {
                            // check if service is now alive again
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // load all the data
                            var data = GetChannel().LoadNi_Long(this.OID_Long);
                            // Same reentrant lock and the same alive-flag handling as Load(long).
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // check for faulty communication
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown, ending the retries.
                        Logger.DoLog("PrinterType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #region Simple Properties

        /// <summary>
        /// Getter method for the property _fieldSizeX.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"X dimension of an object (in mm's).")]
        public double SizeX
        {
            // All simple properties are getter-only. Their values come solely from LoadData, and
            // they read 0 before any data is loaded.
            get { return _fieldSizeX; }
        }

        /// <summary>
        /// Getter method for the property _fieldSizeY.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
        public double SizeY
        {
            get { return _fieldSizeY; }
        }

        /// <summary>
        /// Getter method for the property _fieldSizeZ.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Read only. Z dimensions (height) of an object.")]
        public double SizeZ
        {
            get { return _fieldSizeZ; }
        }

        /// <summary>
        /// Getter method for the property _fieldOffsetZeroPointX.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        public double OffsetZeroPointX
        {
            get { return _fieldOffsetZeroPointX; }
        }

        /// <summary>
        /// Getter method for the property _fieldOffsetZeroPointY.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
        }

        /// <summary>
        /// Getter method for the property _fieldOffsetZeroPointZ.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        public double OffsetZeroPointZ
        {
            get { return _fieldOffsetZeroPointZ; }
        }
        #endregion

        #region Collection Properties

        /// <summary>
        /// Getter method for the _fieldDrawPoints property.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation(@"Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        public DictionaryProxy<int, Point3d> DrawPoints
        {
            // Returns whichever dictionary instance the latest LoadData created, so two calls
            // around a reload can return different objects.
            get { return _fieldDrawPoints; }
        }
        /// <summary>
        /// Getter method for the _fieldStaticConveyorSystems property.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("StaticPrinterConveyorSystem", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation(@"List of all possible conveyor systems of a printer type.")]
        public ListProxy<StaticPrinterConveyorSystem> StaticConveyorSystems
        {
            // Like DrawPoints, this returns the list created by the latest LoadData.
            get { return _fieldStaticConveyorSystems; }
        }
        #endregion
       /// <summary>
       /// Getter method for the _fieldDefaultSoftwareVersion property.
       /// </summary>

        [Model(true)]
        public string DefaultSoftwareVersion
        {
            // Null before any load, or when the loaded data carried no value.
            get { return _fieldDefaultSoftwareVersion; }
        }

        #endregion

        /// <summary>
        /// Returns the service channel.
        /// </summary>
        /// <returns></returns>
        private IPrinterType GetChannel()
        {
            // A channel is requested from SessionManager on every call rather than kept in a
            // field. It is keyed by the contract name and the current session.
            return SessionManager.GetChannel<IPrinterType>("IPrinterType", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Gives IProxy callers the raw service channel for this session.
            return GetChannel();
        }

        #region IObject Members

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so it finds exactly the same objects as the long
            // version.
            return this.FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
        {
            IObject oToReturn = null;

            // The start message is built only when debug logging is on. The result message in
            // finally is logged in every case.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            #region Try
            try
            {
                // The actual search is done by InternalFindObject, which checks this object and
                // then its sub-objects.
                oToReturn = InternalFindObject(nOid);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
            #region Finally
            finally
            {
                // The finally block also runs when the search throws. oToReturn is then still
                // null, so "did not find" is logged before the exception propagates.
                if (oToReturn != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, oToReturn.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            #endregion

            return oToReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards, just like FindObject(int).
            return this.FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            IObject oToReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            #region Try
            try
            {
                // Delegates to InternalFindObjectDeep, which also looks inside both collections.
                oToReturn = InternalFindObjectDeep(nOid);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
            #region Finally
            finally
            {
                if (oToReturn != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, oToReturn.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
			#endregion

            return oToReturn;
        }

        /// <summary>
        /// This method retrieves all child objects that are derived from ServerObjectBase recursively.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include child objects that are currently loaded.</param>
        /// <param name="nHierarchyLevel">Hierarchy level how deep the child objects should be looked for. 
        /// If -1 then all child objects will be retrieved. 0 means root object. 1 means direct child objects..</param>
        /// <param name="dictServerObjects">Dictionary to be filled with the OIDs of child objects and their corresponding hierarchy Level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any logging, so a null dictionary fails here and never reaches the
            // Count read in finally.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            #region Try
            try
            {
                // All collection work is done in InternalGetChildServerObjects. This wrapper only
                // adds the null check and logging.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
            #region Finally
            finally
            {
                // The logged count is the dictionary's total, including entries the caller added
                // before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
            #endregion
        }

        /// <summary>
        /// This method retrieves all subobjects. Not all loaded subobjects are necessarily references on this object.
        /// Subobjects are retrieved by property iteration and filtering on ObjectBase Members.
        /// </summary>
        /// <param name="childObjects">List to be filled with all child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list fails at once with ArgumentNullException, before the internal method is
            // reached.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            #region Try
            try
            {
                // Any exception from the internal method is logged and rethrown unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards to the long overload.
            return this.FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oToReturn = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            #region Try
            try
            {
                // Delegates to InternalFindServerObject, which does not compare the collection
                // proxies' own OIDs.
                oToReturn = InternalFindServerObject(nServerObjectId);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
            #region Finally
            finally
            {
                if (oToReturn != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, oToReturn.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            #endregion     

            return oToReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return this.IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bToReturn = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            #region Try
            try
            {
                // The result stays false if the internal check throws, and finally logs that false
                // before the exception propagates.
                bToReturn = InternalIsReferencedInHierarchy(nOid);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
            #region Finally
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bToReturn, this.ToString());
            }
            #endregion
            return bToReturn;
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Method to support record/replay.
        /// </summary>
        /// <param name="operation">operation for undoing changes.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is read and written back by this method.
            var property = operation[0];
            var id = property.Id;
            object value = property.Value;

            // The switch has only a default branch, so every property id goes to OnCustomUndo, and
            // whatever it returns is stored back into the property.
            switch (id)
            {
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }

            property.Value = value;
        }
        #endregion

        #region IObjectProxy Members

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return this.InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            #region Try
            try
            {
                // first see if the object is itself
                if (OID_Long == nOid)
                {
                    // When there is no self match, the result of InternalFindSubObject is returned
                    // as it is, including null.
                    return this;
                }

                // next see if the object is one of the subobjects
                return InternalFindSubObject(nOid);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                // Exceptions from the sub-object search are logged here and rethrown, so the
                // public wrapper logs them a second time.
                Logger.DoLog("PrinterType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return this.InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {
            #region Try
            try
            {
                // Search order: this object, the DrawPoints proxy itself, its contents, the
                // conveyor list proxy itself, its contents, then OnInternalFindObjectDeep. The
                // first hit is returned.
                IObject oToReturn = null;

                // immediately return already if the object at hand is the one to search
                if (OID_Long == nOid)
                {
                    return this;
                }

                // check if searched object is in collection DrawPoints.
                if (_fieldDrawPoints != null)
                {
                    // A collection proxy has an OID of its own, so it can itself be the object
                    // found.
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return _fieldDrawPoints;
                    }
                    // The cast to InternalIObject reaches the collection's internal search, which
                    // does not add the public wrapper's logging.
                    oToReturn = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (oToReturn != null)
                    {
                        return oToReturn;
                    }
                }

                // check if searched object is in collection StaticConveyorSystems.
                if (_fieldStaticConveyorSystems != null)
                {
                    if (_fieldStaticConveyorSystems.OID_Long == nOid)
                    {
                        return _fieldStaticConveyorSystems;
                    }
                    // Reached only when no draw point matched, so a draw point wins over a
                    // conveyor system with the same OID.
                    oToReturn = ((InternalIObject)_fieldStaticConveyorSystems).InternalFindObjectDeep(nOid);
                    if (oToReturn != null)
                    {
                        return oToReturn;
                    }
                }

                // check if object is one of the subobjects
                oToReturn = OnInternalFindObjectDeep(nOid);

                // Null here means there was no match in this object, in either collection or in
                // the base hook.
                return oToReturn;
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards to the long overload.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            #region Try
            try
            {
                // Unlike the deep search, this one does not compare the collection proxies' own
                // OIDs. Only their contents are searched.
                IObject oToReturn = null;

                // immediately return already if the object at hand is the one to search
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // check if searched object is in collection DrawPoints.
                if (_fieldDrawPoints != null)
                {
                    // The first collection to return a non-null result ends the search.
                    oToReturn = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (oToReturn != null)
                    {
                        return oToReturn;
                    }
                }

                // check if searched object is in collection StaticConveyorSystems.
                if (_fieldStaticConveyorSystems != null)
                {
                    oToReturn = ((InternalIObject)_fieldStaticConveyorSystems).InternalFindServerObject(nServerObjectId);
                    if (oToReturn != null)
                    {
                        return oToReturn;
                    }
                }

                // check the remaining subobjects.
                oToReturn = OnInternalFindServerObject(nServerObjectId);

                // When neither collection matches, the base hook gives the final result.
                return oToReturn;
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                Logger.DoLog("PrinterType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// Adds no entries to dictServerObjects, so the public GetChildServerObjects reports only
        /// what the dictionary already held.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Adds nothing to childObjects, so the list comes back as the caller passed it in.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            #region Try
            // Follows the same order as InternalFindObjectDeep but answers only yes or no. A
            // collection whose own OID matches counts as referenced.
            try
            {
                // immediately return already if the object at hand is the one to search
                if (OID_Long == nOid)
                {
                    return true;
                }

                // check if searched object is in collection DrawPoints.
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

                // check if searched object is in collection StaticConveyorSystems.
                if (_fieldStaticConveyorSystems != null)
                {
                    if (_fieldStaticConveyorSystems.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldStaticConveyorSystems).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Falls back to the base hook when neither this object nor either collection
                // matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                // Exceptions are logged and rethrown, so the public IsReferencedInHierarchy logs
                // them again and reports false.
                Logger.DoLog("PrinterType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
