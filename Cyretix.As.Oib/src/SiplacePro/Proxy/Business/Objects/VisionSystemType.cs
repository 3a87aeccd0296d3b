namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region Auto generated code (do not modify)
    
    using System;
    using System.Linq;
    using System.Reflection;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
    using VisionSystemType_Type = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    

    /// <summary>
    /// Represents the VisionSystemType object class.<br />
    /// A placement station vision system (MVS) generates the correct offset information based on raw
    /// data processed by the dedicated placement machine camera.
    /// At the current time,
    /// there are two vision systems implemented.
    /// </summary>
    /// <remarks>
    /// Note: HS50 uses 2 VisionSystemTypes simultaneously.<br />
    /// </remarks>
    [Serializable()]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This class is auto generated")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.NamingConventions", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Nok", Justification = "Nok is correct (not NOK)")]
    public sealed class VisionSystemType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {

    #region Fields
    
        private VisionSystemType_Type _fieldVisionSysType;
        private Int32 _fieldVisionCapabilities;
        private ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> _fieldSupportedCameraTypes;
    #endregion Fields
    #region Constructors

        /// <summary>
        /// This method is called after deserialization
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be attached before anything else, because the cache registration
            // and the parent fix-up below both go through it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the static object cache. Without a session
            // there is no cache to register in, so that step is skipped, but parents are still
            // restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // This runs after cache registration, so the children being re-linked can already find
            // this object through the cache.
            SetParentsAfterDeserialization();
        }
    /// <summary>
    /// This default constructor is used by the proxy creation process (MOM utility).
    /// DO NOT USE!!!
    /// </summary>
        public VisionSystemType()
        {
            // Marks the proxy as loaded although no data was read. LoadData skips loading when
            // IsLoaded is set and the object is a resource object.
            IsLoaded = true;
        }

        /// <summary>
        /// This constructor is used at loading objects.
        /// </summary>
        /// <param name="nOid">OID of object to load</param>
        /// <param name="session">The session</param>
        internal VisionSystemType(Int64 nOid, Session session) : base(session)
        {
            // Blocks on the service, with retries, before the constructor returns. A failure that
            // is not a communication error propagates out of the constructor.
            Load(nOid);
        }

        /// <summary>
        /// This constructor is used at loading objects.
        /// </summary>
        /// <param name="strPath">Path of object to load</param>
        /// <param name="session">The session</param>
        internal VisionSystemType(String strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// This constructor is used at loading objects
        /// </summary>
        /// <param name="data">Instance containing the data of the loaded object</param>
        /// <param name="session">The session</param>
        internal VisionSystemType(Contracts.Data.Business.Objects.VisionSystemType data, Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// This constructor is used at loading objects
        /// </summary>
        /// <param name="data">Instance containing the data of the loaded object</param>
        /// <param name="session">The session</param>
        internal VisionSystemType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // A direct cast, so data of any other NamedObjectBase type throws InvalidCastException
            // here.
            LoadData((Contracts.Data.Business.Objects.VisionSystemType) data);
        }

        /// <summary>
        /// This method is an optimization used to load multiple objects from the application to a specified session
        /// </summary>
        /// <param name="idsOfObjects">List of referenced Ids</param>
        /// <param name="session">The session instance</param>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // This is sized for the worst case, where every requested id is already cached.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> dictionaryOfObjects = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Contracts.Data.Business.Objects.VisionSystemType> dictionaryOfData = null;

            int retryAttempt = 0;
            List<long> copyOfListOfOIDs;

            // The cache is checked first, so a second server object is never created for an id
            // that already has one in this session.
            foreach (long oid in idsOfObjects)
            {
                VisionSystemType vt = session.ObjectCache.GetServerObject(oid) as VisionSystemType;
                if (vt != null)
                {
                    dictionaryOfObjects.Add(oid, vt);
                }
            }

            // Cached ids are removed in a separate pass because removing them inside the loop
            // above would modify idsOfObjects while it is being enumerated. The caller's list is
            // changed: afterwards it holds only the ids that were not cached.
            foreach (var item in dictionaryOfObjects)
            {
                idsOfObjects.Remove(item.Key);
            }

            // If every id was cached, or the list was empty, the service is not called at all.
            if (idsOfObjects.Count == 0)
            {
                return dictionaryOfObjects;
            }

            // retryAttempt is passed by ref to the helper calls, which advance it. The loop ends
            // either on a successful load or when the helper has used up
            // session.MaxNumberOfRetryAttempts.
            while (retryAttempt < session.MaxNumberOfRetryAttempts)
            {
                copyOfListOfOIDs = idsOfObjects;
                try
                {
                    // If the service is known to be down and the session is not initializing, this
                    // pass only probes the connection. The load is tried again on the next pass.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                    }
                    else
                    {
                        var channel = SessionManager.GetChannel<IVisionSystemType>("IVisionSystemType", session);
                        dictionaryOfData = channel.LoadMultiple(copyOfListOfOIDs);
                        // A successful call restores the alive flag, so later loads skip the
                        // probe.
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, cex, session);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sex, session);
                }
                catch (Exception e)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // If the retries end without a successful call, dictionaryOfData stays null. In that
            // case only the objects found in the cache are returned.
            if (dictionaryOfData != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.VisionSystemType> item in dictionaryOfData)
                {
                    // Ids that the service returned with a null value are left out of the result,
                    // so the caller has to treat a missing key as not found.
                    if (item.Value != null)
                    {
                        // This constructor goes through LoadData, which also adds the new object
                        // to the session cache.
                        Business.Objects.VisionSystemType localObject = new Business.Objects.VisionSystemType(item.Value, session);

                        dictionaryOfObjects.Add(item.Key, localObject);
                    }
                }
            }
            
            return dictionaryOfObjects;
        }

        /// <summary>
        /// This method loads the object's attributes from the database.
        /// </summary>
        /// <param name="nOid">Object Id</param>
        private void Load(Int64 nOid)
        {
            int retryAttempt = 0;

            // LockObject is held for the whole retry loop, including the waits in the helper, so
            // concurrent loads or reloads of this proxy are serialized.
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            
                            // The alive flag is set only after LoadData returns. An exception from
                            // LoadData is therefore handled by the same catch blocks as a service
                            // fault.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.Load(long nOid): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This method loads the object's attributes from the database.
        /// It contains the business logic to identify
        /// the correct object and takes into consideration
        /// the object's polymorphism.
        /// </summary>
        /// <param name="strPath">Friendly object path</param>
        private void Load(String strPath)
        {
            int retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Unlike the OID overload, every attempt calls the service directly, with
                        // no probe of the alive flag first.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.Load(string strPath): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This method loads the object's attributes from the provided object instance.
        /// </summary>
        /// <param name="data">Object to be extract the information from</param>		
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored, and nothing is thrown.
            Contracts.Data.Business.Objects.VisionSystemType baseData = data as Contracts.Data.Business.Objects.VisionSystemType;
			if (baseData != null)
			{
				LoadData(baseData);
			}
        }

        /// <summary>
        /// This method loads the object's attributes from the provided object instance.
        /// </summary>
        /// <param name="data">Object to be extract the information from</param>		
        internal void LoadData(Contracts.Data.Business.Objects.VisionSystemType data)
        {
            lock (LockObject)
            {
				// The data argument must not be null, because it is dereferenced here before any
				// check.
				Oib.Common.Proxy.Logging.Logger.DoLog("Loading VisionSystemType with OID: {0}", data.OID_Long);

				// Note:
				// If this data was previously loaded from an IProxy (i.e. compound structure) then we should ignore the updates
				// from the Core.  The only way to get fresh data is to reload the IProxy.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
    
                // IsLoaded stays false until every field and the collection are filled. If an
                // exception occurs part way through, it remains false.
                IsLoaded = false;
                // this is a not-yet-committed default object which had an object id in its OID_Long before getting committed, so we now first need to update the OID of this proxy
                // by replacing each referencing object's OID with the new actual one
                if (data.OID_Long < 0)
                {
                    // check whether a proxy has already been created and thus attributed at a lower code level
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // if so, then switch the OID
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                // The OID must be fixed before base.LoadData and the cache registration below,
                // which key on OID_Long.
                SetOid(data.OID_Long);
            
                
                base.LoadData(data);

                // The integer is cast to the enum without a range check, so an unknown value is
                // kept as an undefined enum member.
                _fieldVisionSysType = (VisionSystemType_Type)data.VisionSysType_Int;
                _fieldVisionCapabilities = data.VisionCapabilities;
                // The object is flagged as a resource before it is cached. From then on the
                // IsLoaded guard above freezes its data.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // A new collection is built on every load and replaces the previous one. Callers
                // that still hold the old ListProxy reference keep the stale list.
                _fieldSupportedCameraTypes = new ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>(SessionInstance, this, false, true);

                // A null list from the service leaves the collection empty, not null.
                if (data.SupportedCameraTypes_Int != null)
                {
                    foreach (int item in data.SupportedCameraTypes_Int)
                    {
                        _fieldSupportedCameraTypes.AddInternal((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)item, -1);
                    }
                }
				
				// The object type is set after the fields and before OnLoadDataComplete, so the
				// hook sees a fully populated object.
				UpdateObjectType(Proxy.Types.ObjectType.VisionSystemType);

				OnLoadDataComplete(data); 

                IsLoaded = true;
            }
        }
        /// <summary>
        /// This methods reloads the object from the persistency layer.
        /// </summary>
        public override void Reload()
        {
            int retryAttempt = 0;
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // The reload uses this proxy's current OID_Long, which may already
                            // have been remapped from a temporary id by LoadData.
                            Contracts.Data.Business.Objects.VisionSystemType data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.Reload(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion Constructors

        #region Properties

		[DefaultValue(VisionSystemType_Type.Undefined)]
		[Proxy.Architecture.Attributes.Documentation(@"Links to VisionSystemType object.  A placement station vision system (MVS) generates the correct offset information based on raw data processed by the dedicated placement machine camera.  At the current time, there are two vision systems implemented.Note: HS50 uses 2 VisionSystemTypes simultaneously.")]
		[Model(true)]
		[PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]        
		public VisionSystemType_Type VisionSysType { get { return _fieldVisionSysType; } }

		[Proxy.Architecture.Attributes.Documentation(@"Vision Capabilities (bit packed)")]
		[Model(true)]
		[DefaultValue(0)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]        
		public Int32 VisionCapabilities { get { return _fieldVisionCapabilities; } }
		
		/// <summary>
		/// Returns collection (n:1) Link to ResourceIDs object.
		/// </summary>
        [Documentation(@"Associated collection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Proxy.Architecture.Attributes.CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, (int)1, Proxy.Types.ObjectStereotype.Enum)] 
        [Model(true)]
        [PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> SupportedCameraTypes { get { return _fieldSupportedCameraTypes; } }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Method returns the service channel.
        /// </summary>
        /// <returns>Service channel instance.</returns>
        Contracts.Service.Business.Objects.IVisionSystemType GetChannel()
        {
            // The channel is fetched from SessionManager on every call and not kept in a field.
            return SessionManager.GetChannel<IVisionSystemType>("IVisionSystemType", SessionInstance);
        }
        
        /// <summary>
        /// Method returns the service channel.
        /// </summary>
        /// <returns>Service channel instance.</returns>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

		/// <summary>
        /// This method tries to find an object with the specified OID, strictly within the context of this object (in other words,
        /// it will only search with respect to this object.
        /// </summary>
        /// <param name="nOid">The OID of the desired object</param>
        /// <returns>If an object with this OID is found, return a reference to it.  Otherwise, return null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The int is widened to long without loss, so both overloads find the same objects.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method tries to find an object with the specified OID, strictly within the context of this object (in other words,
        /// it will only search with respect to this object.
        /// </summary>
        /// <param name="nOid">The OID of the desired object</param>
        /// <returns>If an object with this OID is found, return a reference to it.  Otherwise, return null</returns>
        public override IObject FindObject(Int64 nOid)
        {
            IObject foundObject = null;
            // Only the start message depends on the debug level. The result message in finally is
            // logged every time.
            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", (Int64)nOid, ToString());
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.FindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // If InternalFindObject throws, foundObject is still null, so the "did not find"
                // message is also logged before the exception propagates.
                if (foundObject != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", (Int64)nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", (Int64)nOid, ToString());
                }
            }
        }

        /// <summary>
        /// This method tries to find an object with the specified OID, within the context of this object and any child compound objects.
        /// </summary>
        /// <param name="nOid">The OID of the desired object</param>
        /// <returns>If an object with this OID is found, return a reference to it.  Otherwise, return null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method tries to find an object with the specified OID, within the context of this object and any child compound objects.
        /// </summary>
        /// <param name="nOid">The OID of the desired object</param>
        /// <returns>If an object with this OID is found, return a reference to it.  Otherwise, return null</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject foundObject = null;
            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", (Int64)nOid, ToString()); 
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.FindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", (Int64)nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", (Int64)nOid, ToString());
                }
            }
        }

        /// <summary>
        /// This method is used for client-server object caching.
        /// It is used to get the objects from all the collections so that the cache can be populated.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If set, only include sub-objects which were already previously loaded.
        /// This parameter was added for efficiency
        /// in conjunction with the IProxy option:  
        /// e.g., if a sub-collection is lazy loaded and was never
        /// loaded, then it's impossible for it to have sub-objects in the cache.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The current hierarchy level.  This is just an optimization parameter.
        /// For example, we might want to populate the cache with sub-component parameter instances from the
        /// ComponentType object, but we don't want sub-components, because they have
        /// their own set of sub-component parameter instances.
        /// </param>
        /// <param name="dictServerObjects">
        /// Are added to this dictionary when they are found (key = oid, value = hierarchy level).
        /// This is used for recursion termination.
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check is done before the try block, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                // This type adds nothing itself, because the internal override is empty. The call
                // is kept so the public method matches the shape of the other proxies.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.GetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// This method is used for client-server object caching.
        /// It is used to get the objects from all the collections so that the cache can be populated.
        /// </summary>
        /// <param name="childObjects">
        /// The are added to this list as they are found.  This is used for recursion termination.
        /// </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // This throws before delegating, so a null list never reaches the empty internal
            // override.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.GetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used to efficiently find a referenced server object by its OID.
        /// </summary>
        /// <param name="nServerObjectId">the target server object OID</param>
        /// <returns>the object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is used to efficiently find a referenced server object by its OID.
        /// </summary>
        /// <param name="nServerObjectId">the target server object OID</param>
        /// <returns>the object if found, otherwise null</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject foundObject = null;
            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.FindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// This method determined if the provided object id is referenced from within any of the
        /// compound object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to check</param>
        /// <returns>Boolean denoting the status</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method determined if the provided object id is referenced from within any of the
        /// compound object's hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to check</param>
        /// <returns>Boolean denoting the status</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean isReferenced = false;
            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                // isReferenced starts false, so if an exception is thrown the finally block logs
                // false before rethrowing.
                isReferenced = InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.IsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString());
            }
        }

        #region IUndo implementation
        /// <summary>
        /// This methods performs the undo operation for the specified properties.
        /// </summary>
        /// <param name="operation">Undo operation containing the properties of interest.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied. An operation with no entries
            // fails on this indexer.
            UndoProperty property = operation[0];
            Proxy.Types.PropertyId id = property.Id;
            Object newValue;
            newValue = property.Value;
         
            // OnCustomUndo may replace the stored value before it is written back. Without an
            // override, the value is written back unchanged.
            newValue = OnCustomUndo(id, newValue);

            property.Value = newValue;
        }
        #endregion

        /// <summary>
        /// This method is used by FindObject and FindSubObject to find
        /// a child object
        /// </summary>
        /// <param name="nOid">
        /// The OID of the desired object
        /// </param>
        /// <returns>
        /// If an object with this OID is found, return a reference to it.
        /// Otherwise, return null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This method is used by FindObject and FindSubObject to find
        /// a child object
        /// </summary>
        /// <param name="nOid">
        /// The OID of the desired object
        /// </param>
        /// <returns>
        /// If an object with this OID is found, return a reference to it.
        /// Otherwise, return null.
        /// </returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            IObject foundObject;
            try
            {
	            // The object matches itself first, so a lookup for its own OID never searches the
	            // children.
	            if (OID_Long == nOid)
	            {
	                return this;
	            }
	            // The shallow search delegates to InternalFindSubObject, while the deep search
	            // below walks the camera-type collection explicitly.
	            foundObject = InternalFindSubObject(nOid);
		        return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.InternalFindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used by FindObjectDeep and FindSubObjectDeep to find
        /// a child object deeply
        /// </summary>
        /// <param name="nOid">
        /// The OID of the desired object
        /// </param>
        /// <returns>
        /// If an object with this OID is found, return a reference to it.
        /// Otherwise, return null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method is used by FindObjectDeep and FindSubObjectDeep to find
        /// a child object deeply
        /// </summary>
        /// <param name="nOid">
        /// The OID of the desired object
        /// </param>
        /// <returns>
        /// If an object with this OID is found, return a reference to it.
        /// Otherwise, return null.
        /// </returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
	            IObject foundObject = null;
	            if (OID_Long == nOid)
	            {
	                return this;
	            }

				// The search order is this object, then the collection itself, then the
				// collection's contents, and finally the OnInternalFindObjectDeep hook. The first
				// match wins.
				if (_fieldSupportedCameraTypes != null)
				{
	                if (_fieldSupportedCameraTypes.OID_Long == nOid)
	                {
	                    return _fieldSupportedCameraTypes;
	                }
	                // Try to find the object in the child collection
	                foundObject = ((InternalIObject)_fieldSupportedCameraTypes).InternalFindObjectDeep(nOid);
	                if (foundObject != null)
		            {
		                return foundObject;
		            }
		        }
	            // The hook runs only when nothing built in has matched, so it cannot override a
	            // match on this object or its collection.
	            foundObject = OnInternalFindObjectDeep(nOid);
	            return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.InternalFindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used to efficiently find a referenced server object by its OID.
        /// </summary>
        /// <param name="nServerObjectId">the target server object OID</param>
        /// <returns>the object if found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is used to efficiently find a referenced server object by its OID.
        /// </summary>
        /// <param name="nServerObjectId">the target server object OID</param>
        /// <returns>the object if found, otherwise null</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try {
	            IObject foundObject = null;

	            if (OID_Long == nServerObjectId)
	            {
	                return this;
	            }

				// The collection's own OID is not compared here, as it is in the deep search. Only
				// objects inside the collection can match.
				if (_fieldSupportedCameraTypes != null)
				{
	                // Try to find the object in the child collection
	                foundObject = ((InternalIObject)_fieldSupportedCameraTypes).InternalFindServerObject(nServerObjectId);
	                if (foundObject != null)
		            {
		                return foundObject;
		            }
		        }
	            // The hook is the last fallback. It returns null when nothing matches.
	            foundObject = OnInternalFindServerObject(nServerObjectId);
	            return foundObject;
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.InternalFindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used for client-server object caching.
        /// This object type contributes no child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If set, only include sub-objects which were already previously loaded.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The current hierarchy level.
        /// </param>
        /// <param name="dictServerObjects">
        /// Are added to this dictionary when they are found (key = oid, value = hierarchy level).
        /// </param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
        }

        /// <summary>
        /// This method is used for client-server object caching.
        /// This object type contributes no child sub-objects.
        /// </summary>
        /// <param name="childObjects">
        /// The are added to this list as they are found.
        /// </param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// This method determined if the provided object id is referenced from within any of the
        /// compound object's hierarchy.   This helper method is used internally so that
        /// object id does not have to be checked repetedly for object and all sub-objecs.
        /// </summary>
        /// <param name="nOid">The object id to check</param>
        /// <returns>Boolean denoting the status</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method determined if the provided object id is referenced from within any of the
        /// compound object's hierarchy.   This helper method is used internally so that
        /// object id does not have to be checked repetedly for object and all sub-objecs.
        /// </summary>
        /// <param name="nOid">The object id to check</param>
        /// <returns>Boolean denoting the status</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
    	        // The checks run from cheapest to most expensive, and the search stops at the
    	        // first hit.
    	        if (OID_Long == nOid)
	        	{
	            	return true;
	        	}

	        	if (_fieldSupportedCameraTypes != null)
	        	{
		            if (_fieldSupportedCameraTypes.OID_Long == nOid)
		            {
		                return true;
		            }
		            
		            if (((InternalIObject)_fieldSupportedCameraTypes).InternalIsReferencedInHierarchy(nOid))
			        {
			            return true;
			        }
   	            }

	            // The extension hook decides only after all built-in references are ruled out.
	            return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystemType.InternalIsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion Methods
#endregion Auto generated code (do not modify)
    }
}

#region Auto generated code (do not modify)


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility
{
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using System;
	
	
	/// <summary>
	/// This class is internally used to connect proxy and core objects.
	/// </summary>
	internal static class MethodWrapper
	{

		/// <summary>
        /// Used when invoking a function Func<T, R> and when the possiblity for throwing an exception is high (such as IDR forward delegates).
        /// Wraps the exception and displays it as an inner exception.
        /// </summary>
        /// <typeparam name="T">The type of parameter that the function receives</typeparam>
        /// <typeparam name="R">The return type of the function</typeparam>
        /// <param name="func">The function to invoke (wrap) in a try catch block</param>
        /// <param name="arg">The parameter to pass to the function</param>
        /// <returns>The return value of the function</returns>
        internal static R TryInvokeFunction<T, R>(Func<T, R> func, T arg)
			where T : class
		    where R : class
        {
            try
            {
                // Exceptions other than TargetInvocationException pass through without being
                // caught or logged.
                return func(arg);
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                // The full wrapper exception is logged at warning level before it is unwrapped, so
                // the reflection frame is still recorded.
                Oib.Common.Proxy.Logging.Logger.DoLog(Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "TryInvokeFunction<T, R>(Func<T, R> func, T arg) got exception: {0}", tie);
				if (tie.InnerException != null)
				{
					// The inner exception is rethrown so callers see the original exception type,
					// not the reflection wrapper. Its stack trace restarts at this throw.
					throw tie.InnerException;
				}
				else
				{
					// If there is no inner exception, the wrapper itself is rethrown with its
					// stack preserved.
					throw;
				}
            }
        }

		/// <summary>
        /// Used when invoking a function Func<T1 arg1, T2 arg2, TResult result> and when the possiblity for throwing an exception is high (such as IDR forward delegates).
        /// Wraps the exception and displays it as an inner exception.
        /// </summary>
        /// <typeparam name="T1">The type of the first parameter that the function receives</typeparam>
        /// <typeparam name="T2">The type of the second parameter that the function receives</typeparam>
        /// <typeparam name="TResult">The return type of the function</typeparam>
        /// <param name="func">The function to invoke (wrap) in a try catch block</param>
        /// <param name="arg1">The first parameter to pass to the function</param>
        /// <param name="arg2">The second parameter to pass to the function</param>
        /// <returns>The return value of the function</returns>
        internal static TResult TryInvokeFunction<T1, T2, TResult>(Func<T1, T2, TResult> func, T1 arg1, T2 arg2)
			where T1 : class 
            where T2 : class 
        {
            try
            {
                // Unlike the overload above, TResult has no class constraint, so value-type
                // results are allowed here.
                return func(arg1, arg2);
            }
			catch (System.Reflection.TargetInvocationException tie)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog(Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "TryInvokeFunction<T1, T2, TResult>(Func<T1, T2, TResult> func, T1 arg1, T2 arg2) got exception: {0}", tie);
				if (tie.InnerException != null)
				{
					// The same unwrapping rule applies as in the single-argument overload, so
					// callers can catch the original type.
					throw tie.InnerException;
				}
				else
				{
					throw;
				}
            }
        }

		/// <summary>
        /// Used when invoking a function Func<T1, T2> and when the possiblity for throwing an exception is high (such as IDR forward delegates).
        /// Wraps the exception and displays it as an inner exception.
        /// </summary>
        /// <typeparam name="T1">The type of the first parameter that the function receives</typeparam>
        /// <typeparam name="T2">The type of the second parameter that the function receives</typeparam>
        /// <param name="action">The action to invoke (wrap) in a try catch block</param>
        /// <param name="arg1">The first parameter to pass to the function</param>
        /// <param name="arg2">The second parameter to pass to the function</param>
        internal static void TryInvokeAction<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2)
			where T1 : class 
            where T2 : class 
        {
            try
            {
                action(arg1, arg2);
            }
			catch (System.Reflection.TargetInvocationException tie)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog(Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "TryInvokeAction<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2) got exception: {0}", tie);
				if (tie.InnerException != null)
				{
					// Actions follow the same rule: the inner exception is rethrown when there is
					// one, otherwise the wrapper is rethrown.
					throw tie.InnerException;
				}
				else
				{
					throw;
				}
            }
        }

	}
}
#endregion Auto generated code (do not modify)
