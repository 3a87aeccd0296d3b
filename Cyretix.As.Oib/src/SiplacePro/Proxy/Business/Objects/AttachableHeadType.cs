namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Proxy.Architecture.Attributes;
    using Proxy.Architecture.BaseClasses;
    using Proxy.Architecture.Interfaces;
    using Proxy.Architecture.Objects;
    using Proxy.Architecture.Rollback;
    using Proxy.Business.Types;
    using Proxy.Types;
    

    

    /// <summary>
    /// Describes the type of a placement head.  Stores the static properties of a head type.  No dynamic settings and
    /// no operational data are stored in this object.
    /// </summary>
    [Serializable]
    public sealed class AttachableHeadType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Methods: protected override

        /// <summary>
        /// Rebuilds the active-segment dictionary from the data object every time it runs, keyed by
        /// the service's integer key. Input that is not the AttachableHeadType contract type is
        /// ignored. Unlike the collections in LoadData, this assumes ActiveSegments is not null.
        /// </summary>
        protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            var dataObject = dataObjectBase as Contracts.Data.Business.Objects.AttachableHeadType;
            if (dataObject != null)
            {

                #region ActiveSegments
                {
                    var flags = new List<Boolean> {false};
                    _fieldActiveSegments = new Architecture.Collections.DictionaryProxy<Int32, ActiveSegment>(this.SessionInstance, this, false, flags);
                    foreach (var dataChildObject in dataObject.ActiveSegments)
                    {
                        var childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.ActiveSegment, ActiveSegment>(SessionInstance, dataChildObject.Value, _fieldActiveSegments);
                        _fieldActiveSegments.AddInternal(dataChildObject.Key, childObject, -1L);
                    }
                }
                #endregion
            }

        }

        #endregion

        #region Methods: public

        /// <summary>
        /// After binary deserialization, the object is bound to the session set up for
        /// deserialization. If it is a resource object, it is re-registered in that session's
        /// static-object cache. Parent links are restored last, after the session is set.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if(_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// The parameterless constructor marks the object as loaded without any data. This keeps a
        /// resource object created this way from being filled by a later LoadData.
        /// </summary>
        public AttachableHeadType()
        {
            this.IsLoaded = true;
        }

        /// <summary>
        /// Initializes the object
        /// </summary>
        /// <param name="nOid">OID of the object to load</param>
        /// <param name="session">session for the project/library</param>
        internal AttachableHeadType(Int64 nOid, Session session)
            : base(session)
        {
            this.Load(nOid);
        }

        internal AttachableHeadType(Contracts.Data.Business.Objects.AttachableHeadType data, Session session)
            : base(session)
        {
            this.LoadData(data);
        }
        #endregion

        #region Methods: internal

        internal AttachableHeadType(string strPath, Session session)
            : base(session)
        {
            this.Load(strPath);
        }

        internal AttachableHeadType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session) {
                LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType)data);
            }

        
/// <summary>
/// Bulk-loads head types by id and returns a map from id to proxy. Ids already in the session cache
/// are taken from there, and only the rest are requested from the service in one call. The passed
/// list is changed in place: cached ids are removed from it, so the caller's list holds only the
/// ids that were fetched. An id the service returns with a null value is left out of the result, so
/// the result can hold fewer entries than ids requested.
/// </summary>
internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
		{
		                var objects = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);
		
		                Dictionary<Int64, Contracts.Data.Business.Objects.AttachableHeadType> channelObjects = null;
		                var timesTried = 0;
		                foreach (var objectId in idsOfObjects)
		                {
		                    // check, if the object is already in the local cache
		                    var localObject = session.ObjectCache.GetServerObject(objectId) as AttachableHeadType;
		                    if (localObject != null)
		                    {
		                        // object in cache found, 
		                        objects.Add(objectId, localObject);
		                    }
		                }
		
		                // remove all found object from the list of objects, that need to be reloaded from the service
		                foreach (var foundObject in objects)
		                {
		                    // Removal happens in a second pass because changing idsOfObjects
		                    // inside the first foreach would invalidate its enumerator. If the
		                    // list holds an id twice, List.Remove drops only the first copy, so
		                    // the duplicate is still sent to the service. objects.Add on an id
		                    // that is already present would then throw.
		                    idsOfObjects.Remove(foundObject.Key);
		                }
		
		                // nothing more to do for this method
		                if (idsOfObjects.Count == 0)
		                {
		                    // When every id was cached, the service is never contacted. This also
		                    // means an empty input list returns an empty map without any network
		                    // call.
		                    return objects;
		                }
		
		                // The retry counter is advanced only by the ReliableChannelHelper calls,
		                // never in this loop itself. A successful call leaves through break. If
		                // all attempts fail, channelObjects stays null, and the ids that were not
		                // cached are simply missing from the result rather than raising an error.
		                while (timesTried < session.MaxNumberOfRetryAttempts)
		                {
		                    try
		                    {
		                        // While the service is marked dead and the session is not
		                        // initializing, this pass only probes the connection and makes no
		                        // load call. The next pass retries the load once ForceCheckAlive
		                        // has updated the state or the counter.
		                        if (!session.IsServiceAlive && !session.IsInitializing)
		                        {
		                            /* Check ist the session is up and running.
		                             * This is evaluated on each session connect and reconnect.
		                             * So quering the state here is not nessescery, but is safed here to avoid redundant code at several locations.
		                             */
		                            ReliableChannelHelper.ForceCheckAlive(session, ref timesTried);
		                        }
		                        else
		                        {
		                            channelObjects =
		                                SessionManager.GetChannel<Contracts.Service.Business.Objects.IAttachableHeadType>(
		                                  "IAttachableHeadType", session).LoadMultiple(idsOfObjects);

		                            // A successful round trip marks the service alive, so later
		                            // loads skip the ForceCheckAlive probe.
		                            session.IsServiceAlive = true;
		                            break;
		                        }
		                    }
		                    catch (CommunicationException comEx)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError(ref timesTried, comEx, session);
		                    }
		                    catch (System.Net.Sockets.SocketException sockEx)
		                    {
		                        // this Exception is thrown if the service is stopped.
		                        ReliableChannelHelper.HandleCommunicationError(ref timesTried, sockEx, session);
		                    }
		                    catch (Exception ex)
		                    {
		                        // Any exception other than a communication or socket failure is
		                        // not retried. It is logged and rethrown to the caller.
		                        Logger.DoLog("AttachableHeadType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
		                        throw;
		                    }
		                }
		
		                // This is null when every attempt failed or the retry limit was reached.
		                // In that case only the cached objects are returned.
		                if (channelObjects != null)
		                {
		                    // create objects from the service result
		                    foreach (var channelObject in channelObjects)
		                    {
		                        if (channelObject.Value != null)
		                        {
		                            // Each new proxy runs LoadData in its constructor, which
		                            // registers the proxy in the session object cache. A later
		                            // bulk call then finds it through GetServerObject.
		                            var newObject = new AttachableHeadType(channelObject.Value, session);
		                            objects.Add(channelObject.Key, newObject);
		                        }
		                    }
		                }
		
		                return objects;
		}

        /// <summary>
        /// Loads the object from the service, retrying on communication errors.
        /// uses the OID from the object to identify the object
        /// </summary>
        /// <param name="nOid">object id</param>
        private void Load(Int64 nOid)
        {

			// The whole retry loop runs under LockObject, so concurrent loads and reloads of this
			// instance are serialized, including the waits while the connection is retried. If
			// every attempt fails, the method returns without an exception and the object stays
			// unloaded.
			var timesTried = 0;
			lock (LockObject)
			{
                while (timesTried < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
			            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
			            	{
			                /* Check ist the session is up and running.
			                 * This is evaluated on each session connect and reconnect.
			                 * So quering the state here is not nessescery, but is safed here to avoid redundant code at several locations.
			                 */
			                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref timesTried);
			            	}
			            else
			            {
			                this.LoadData(GetChannel().LoadNi_Long(nOid));
			                this.SessionInstance.IsServiceAlive = true;
			                break;
			            }
			        }
			        catch (CommunicationException comEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, comEx, this.SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            // this Exception is thrown if the service is stopped.
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, sockEx, this.SessionInstance);
			        }
			        catch(Exception ex)
			        {
			            Logger.DoLog("AttachableHeadType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
			            throw;
			        }
			    }
			} // lock
			

        }

        /// <summary>
        /// Loads the object from the service, retrying on communication errors.
        /// uses the path to identify the object.
        /// </summary>
        /// <param name="strPath">path to the object</param>
        private void Load(string strPath)
        {

			// Unlike the load by OID, this loop never checks IsServiceAlive or calls
			// ForceCheckAlive. It goes straight to the service on every pass and relies only on
			// the exception handlers to count retries.
			var timesTried = 0;
			lock (LockObject)
			{
                while (timesTried < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
			            this.LoadData(GetChannel().LoadNi(strPath));
			            this.SessionInstance.IsServiceAlive = true;
			            break;
			        }
			        catch (CommunicationException comEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, comEx, this.SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            // this Exception is thrown if the service is stopped.
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, sockEx, this.SessionInstance);
			        }
			        catch (Exception ex)
			        {
			            Logger.DoLog("AttachableHeadType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
			            throw;
			        }
			    }
			} // lock	
			

			

        }

        #endregion

        #region Methods: internal override

        /// <summary>
        /// Data of any other contract type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		    var loadData = data as Contracts.Data.Business.Objects.AttachableHeadType;
		    if(loadData != null)
		        LoadData(loadData);
		}

        /// <summary>
        /// Fills this proxy from a service data object while holding LockObject. The steps run in a
        /// fixed order: resolve the OID, set it, load the base data, copy the primitive fields,
        /// mark the object as a resource and register it in the cache, and then rebuild the child
        /// collections. IsLoaded is false for the whole time the fields are being replaced and
        /// becomes true only at the end.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.AttachableHeadType data)
        {
            lock(this.LockObject)
            {
                Logger.DoLog("Loading AttachableHeadType with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never overwritten. Reload and
                // LoadDataFromBase therefore have no effect on it, and the data passed in is
                // ignored.
                if (this.IsLoaded && this.IsResourceObject) return; 
                    //ok: since each client of the session now has its own instance of the resources

                this.IsLoaded = false;

                // #FB 36849 A change of an AttachableHeadType lead to the following error:
                // Error on io-Monitor: Torvonix.Core.ObjectHandling.Exceptions.BusinessConditionNullableCheckFailed
                // Error in ECM: C# NullReferenceException exception in Torvonix.Siplace.CoreSiplaceBase.ObjectHandling.SiplaceRemoteHander.OnCDSAfterCreatePersistentObject
                //
                // The reason for this is that (in rare cases) when loading one related AttachableHeadType in a bulk data load the automatic DB 
                // generated OID is send. We cache in the session the IDs, map -> err no. But since the data is now loaded in the
                // constructor of an object this is to late. Therefore we now implemented a mapping here.
                // Sometimes (<5%) the OID is also sent and we have then the normal server OID here instead of the -err no, therefore also the
                // ContainsKey() check.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID that the session has mapped is replaced with the mapped
                    // server OID. This happens before SetOid and the cache registration, so the
                    // object is cached under the server id. A negative OID with no mapping is kept
                    // as it is, and a non-negative OID is never changed. The incoming data object
                    // itself is modified.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                this.SetOid(data.OID_Long);

                base.LoadData(data);

                // These are direct casts from integers. A value that has no defined
                // HeadFunctionPrinciple or HeadType member is kept as it is, with no error.
                _fieldFunctionPrinciple = (HeadFunctionPrinciple)data.FunctionPrinciple_Int; 
                _fieldID = (HeadType)data.ID_Int; 
                _fieldRadius = data.Radius; 
                _fieldMaxDiagonal = data.MaxDiagonal; 
                _fieldNormalParkPosZ = data.NormalParkPosZ; 
                _fieldParkPosMin1SegmentZ = data.ParkPosMin1SegmentZ; 
                _fieldMaximumPlacementForce = data.MaximumPlacementForce; 
                _fieldPrecisionCapabilities = data.PrecisionCapabilities; 
                _fieldMaximumMomentOfInertia = data.MaximumMomentOfInertia; 
    
                // The object is marked as a resource before it is added to the cache. Any later
                // LoadData on this instance then returns early at the IsLoaded check.
                this.SetAsResourceObject();
                this.SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                

                // Each collection is recreated on every load, never merged, so entries from an
                // earlier load do not survive a reload. A null list from the service leaves an
                // empty collection rather than a null one.
                _fieldAllowedNozzleTypes = new Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>(this.SessionInstance, this, false, true);
                if (data.AllowedNozzleTypes_Int != null)
                {
                    foreach (var dataCollectionItem in data.AllowedNozzleTypes_Int)
                    {
                        _fieldAllowedNozzleTypes.AddInternal((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)dataCollectionItem, -1L);
                    }
                }

                _fieldAllowedCameraTypes = new Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>(this.SessionInstance, this, false, true);
                if (data.AllowedCameraTypes_Int != null)
                {
                    foreach (var dataCollectionItem in data.AllowedCameraTypes_Int)
                    {
                        _fieldAllowedCameraTypes.AddInternal((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)dataCollectionItem, -1L);
                    }
                }

                _fieldAllowedNozzleChangerTypes = new Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>(this.SessionInstance, this, false, true);
                if (data.AllowedNozzleChangerTypes_Int != null)
                {
                    foreach (var dataCollectionItem in data.AllowedNozzleChangerTypes_Int)
                    {
                        _fieldAllowedNozzleChangerTypes.AddInternal((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)dataCollectionItem, -1L);
                    }
                }

                #region HeadGeomRestrictions
                {
                    var flags = new List<Boolean> { false };
                    // Keys are doubles taken straight from the service data. Duplicate keys in
                    // that data would collide, depending on how AddInternal handles them.
                    _fieldHeadGeomRestrictions = new Architecture.Collections.DictionaryProxy<Double, Double>(this.SessionInstance, this, false, flags);
                    if (data.HeadGeomRestrictions != null)
                    {
                        foreach (var dataChildObject in data.HeadGeomRestrictions)
                        {
                            _fieldHeadGeomRestrictions.AddInternal(
                                dataChildObject.Key,
                                dataChildObject.Value,
                                -1L);
                        }

                    }
                }
                #endregion
                #region StaticSegments

                // The segment children come through GetOrCreateStaticNonserver, so a segment
                // instance that already exists may be reused instead of a new one being created.
                _fieldStaticSegments = new Proxy.Architecture.Collections.ListProxy<StaticSegment>(this.SessionInstance, this, false, false);

                if (data.StaticSegments != null)
                {
                    foreach (var dataChildObject in data.StaticSegments)
                    {
                        var childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticSegment, StaticSegment>(SessionInstance, dataChildObject, _fieldStaticSegments);
                        _fieldStaticSegments.AddInternal(childObject, -1L);
                    }
                }

                #endregion
				if (data.MaxNozzleAcceleration != null)
				{
				    // An existing acceleration child is reloaded in place only when both its OID
				    // and its object type match the incoming data. Otherwise it is replaced by an
				    // instance that is fetched or created. When the data has no acceleration, the
				    // reference is cleared to null.
				    if (_fieldMaxNozzleAcceleration != null &&
				        _fieldMaxNozzleAcceleration.OID_Long == data.MaxNozzleAcceleration.OID_Long &&
				        _fieldMaxNozzleAcceleration.ObjectType == (ObjectType)data.MaxNozzleAcceleration.ObjectType_Int)
				    {
				        _fieldMaxNozzleAcceleration.LoadData(data.MaxNozzleAcceleration);
				    } else {
				        _fieldMaxNozzleAcceleration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.MaxNozzleAcceleration, this, false);
				    } 
				}else{
				    _fieldMaxNozzleAcceleration = null;
				}
				
				UpdateObjectType(Proxy.Types.ObjectType.AttachableHeadType);
				    

                // OnLoadDataComplete runs before IsLoaded is set, so it still sees the object as
                // not loaded.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;

            } // lock
        }

        #endregion

        #region Methods: public override

        /// <summary>
        /// Reloads the object from the service, no matter if it is loaded or not.
        /// If the service is not yet available then it will retry the reload.
        /// This method uses the OID filled by the load.
        /// </summary>
        public override void Reload()
        {

			// Reload bypasses the IsLoaded check only at this call site. LoadData still returns
			// early for a resource object that is already loaded, so for such objects the fetched
			// data is discarded.
			var timesTried = 0;
			lock (LockObject)
			{
                while (timesTried < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
			        try
			        {
			            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
			            	{
			                /* Check ist the session is up and running.
			                 * This is evaluated on each session connect and reconnect.
			                 * So quering the state here is not nessescery, but is safed here to avoid redundant code at several locations.
			                 */
			                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref timesTried);
			            	}
			            else
			            {
			                //Load the object
			                var dataObject = GetChannel().LoadNi_Long(OID_Long);
			                LoadData(dataObject);
			                this.SessionInstance.IsServiceAlive = true;
			                
			                break;
			            }
			        }
			        catch (CommunicationException comEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, comEx, this.SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            // this Exception is thrown if the service is stopped.
			            ReliableChannelHelper.HandleCommunicationError(ref timesTried, sockEx, this.SessionInstance);
			        }
			        catch (Exception ex)
			        {
			            Logger.DoLog("AttachableHeadType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
			            throw;
			        }
			    }
			} // lock
			
        }

        #endregion

		#region Fields

		private Proxy.Architecture.Collections.DictionaryProxy<Int32, ActiveSegment> _fieldActiveSegments;

		#endregion

        #region Properties: public

        /// <summary>
        /// Describes how components will be picked up and placed. HP_COLLECT_N_PLACE indicates that a revolver 
        /// head will pick up numerous components  and then place them, while HP_PICK_N_PLACE indicates that 
        /// a pick-and-place head will pick-up and place one component at a time.  Used for optimization.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Read-only.  Describes how components will be picked up and placed. HP_COLLECT_N_PLACE indicates that a revolver head will pick up numerous components  and then place them, while HP_PICK_N_PLACE indicates that a pick-and-place head will pick-up and place one component at a time.  Used for optimization.")][DefaultValue(HeadFunctionPrinciple.Undefined)]
		

		public HeadFunctionPrinciple FunctionPrinciple
		{
			get { return _fieldFunctionPrinciple; }
		} private HeadFunctionPrinciple _fieldFunctionPrinciple;

        /// <summary>
        /// Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")][DefaultValue(HeadType.Undefined)]
		

		public HeadType ID
		{
			get { return _fieldID; }
		} private HeadType _fieldID;

        /// <summary>
        /// Turn radius of the head in which every segment and associated component must fit.  Used by Siemens optimizer.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Read-only.  Turn radius of the head in which every segment and associated component must fit.  Used by Siemens optimizer.")][DefaultValue(0)]
		

		public Double Radius
		{
			get { return _fieldRadius; }
		} private Double _fieldRadius;

        /// <summary>
        /// The maximum length of a component measured diagonally across its body.  Used to dictate maximum component size per specific head used so its rotational range is not exceeded (which could result in collisions with other components).
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Read-only. The maximum length of a component measured diagonally across its body.  Used to dictate maximum component size per specific head used so its rotational range is not exceeded (which could result in collisions with other components).")][DefaultValue(0)]
		

		public Double MaxDiagonal
		{
			get { return _fieldMaxDiagonal; }
		} private Double _fieldMaxDiagonal;

        /// <summary>
        /// Links to a list of available nozzles.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Collection), Model(true), Documentation("Links to a list of available nozzles."), CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		

		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> AllowedNozzleTypes
		{
			get { return _fieldAllowedNozzleTypes; }
		} private Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> _fieldAllowedNozzleTypes;

        /// <summary>
        /// Read-only link to associated ICameraType objects in the IAllowedResourceTypeCollection.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Collection), Model(true), Documentation("Read-only link to associated ICameraType objects in the IAllowedResourceTypeCollection."), CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		

		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> AllowedCameraTypes
		{
			get { return _fieldAllowedCameraTypes; }
		} private Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> _fieldAllowedCameraTypes;

        /// <summary>
        /// Read-only link to associated INozzleChangerTypes in the IAllowedResourceTypeCollection.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Collection), Model(true), Documentation("Read-only link to associated INozzleChangerTypes in the IAllowedResourceTypeCollection."), CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		

		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> AllowedNozzleChangerTypes
		{
			get { return _fieldAllowedNozzleChangerTypes; }
		} private Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> _fieldAllowedNozzleChangerTypes;

        /// <summary>
        /// Collision border of a head in z direction , in case the head moves without components.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Collision border of a head in z direction , in case the head moves without components.")][DefaultValue(0)]
		

		public Double NormalParkPosZ
		{
			get { return _fieldNormalParkPosZ; }
		} private Double _fieldNormalParkPosZ;

        /// <summary>
        /// Collision border of a head in z direction, in case the head moves without components and has let one segment empty (this is used on the CP head of F machines to gain a higher placement height of the corresponding IC head)
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Collision border of a head in z direction, in case the head moves without components and has let one segment empty (this is used on the CP head of F machines to gain a higher placement height of the corresponding IC head)")][DefaultValue(0)]
		

		public Double ParkPosMin1SegmentZ
		{
			get { return _fieldParkPosMin1SegmentZ; }
		} private Double _fieldParkPosMin1SegmentZ;

        /// <summary>
        /// For Future use. Intended to describe the allowed collision diameters along the z-Axis.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Collection), Model(true), Documentation("For Future use. Intended to describe the allowed collision diameters along the z-Axis."), CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Double), CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Double)]
		

		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Double, Double> HeadGeomRestrictions
		{
			get { return _fieldHeadGeomRestrictions; }
		} private Proxy.Architecture.Collections.DictionaryProxy<Double, Double> _fieldHeadGeomRestrictions;

        /// <summary>
        /// All segments of the head type.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Collection), Model(true), Documentation("All segments of the head type."), CollectionType("StaticSegment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
		

		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticSegment> StaticSegments
		{
			get { return _fieldStaticSegments; }
		} private Proxy.Architecture.Collections.ListProxy<StaticSegment> _fieldStaticSegments;

        /// <summary>
        /// The maximum values for the head specific accelerations (Z-up, Z-Down, DP and Star axis). The values are the maximum values for each head type regardless which firmware/station software version is used. Values are in m/s^2
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))][PropertyStereoType(Architecture.Types.PropertyType.Composite), Model(true), Documentation("The maximum values for the head specific accelerations (Z-up, Z-Down, DP and Star axis). The values are the maximum values for each head type regardless which firmware/station software version is used. Values are in m/s^2")]
		

		public NozzleAcceleration MaxNozzleAcceleration
		{
			get { return _fieldMaxNozzleAcceleration; }
		} private NozzleAcceleration _fieldMaxNozzleAcceleration;

        /// <summary>
        /// The maximum force, which can be applied by the placement head when placing a component on the board.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("The maximum force, which can be applied by the placement head when placing a component on the board.")][DefaultValue(0)]
		

		public Double MaximumPlacementForce
		{
			get { return _fieldMaximumPlacementForce; }
		} private Double _fieldMaximumPlacementForce;

        /// <summary>
        /// BitSet value from t_PrecisionClass, which determines the precision capabilities of the head type. e.g. used for CP20 M head, to describe the enhanced accuracy of the head type.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("BitSet value from t_PrecisionClass, which determines the precision capabilities of the head type. e.g. used for CP20 M head, to describe the enhanced accuracy of the head type.")][DefaultValue(0)]
		

		public Int32 PrecisionCapabilities
		{
			get { return _fieldPrecisionCapabilities; }
		} private Int32 _fieldPrecisionCapabilities;

        /// <summary>
        /// Maximum moment of inertia which the head can handle with the DP axis.0.0 means no limitation.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive), Model(true), Documentation("Maximum moment of inertia which the head can handle with the DP axis.0.0 means no limitation.")][DefaultValue(0)]
		

		public Double  MaximumMomentOfInertia
		{
			get { return _fieldMaximumMomentOfInertia; }
		} private Double  _fieldMaximumMomentOfInertia;
#endregion


		/// <summary>
		/// Returns the correct Service Proxy Interface for this object.
		/// </summary>
		private Contracts.Service.Business.Objects.IAttachableHeadType GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IAttachableHeadType>("IAttachableHeadType", SessionInstance);
		}

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

		#region Methods: public override

        /// <summary>
        /// Searches for the object which has the Oid.
        /// </summary>
		/// <param name="nOid">OID of the object</param>
		/// <returns>the object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}

        /// <summary>
        /// Searches for the object which has the Oid.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>the object</returns>
        public override IObject FindObject(Int64 nOid)
		{
			// Logs whether an object was found in a finally block. This logging also runs when an
			// exception is rethrown, and in that case it reports that nothing was found.
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				result = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}

			return result;
		}

        /// <summary>
        /// Searches own and all child objects which have the Oid.
        /// </summary>
		/// <returns>the object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

        /// <summary>
        /// Searches own and all child objects which have the Oid.
        /// </summary>
        /// <returns>the object</returns>
        public override IObject FindObjectDeep(Int64 nOid)		
		{
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}


			return result;
		}

        /// <summary>
        /// Finds the server objects in the object hierarchy
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> if true, then only the loaded objects will be included.</param>
        /// <param name="nHierarchyLevel">HierarchyLevel</param>
        /// <param name="dictServerObjects">Empty dictionary, which will be differed in this method</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
			// The dictionary is checked up front because the finally block reads
			// dictServerObjects.Count. With null, that read would throw from inside the finally
			// block.
			if(dictServerObjects == null)
			{
			    throw new ArgumentNullException("dictServerObjects"); 
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHeadType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
        }

        /// <summary>
        /// Finds the subobjects of the object
        /// </summary>
        /// <param name="childObjects">Empty list, which will be filled with the childobjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
			if(childObjects == null)
			{
			    throw new ArgumentNullException("childObjects"); 
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("AttachableHeadType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

		/// <summary>
        /// Searches for the serveobject which has the Oid, searches in the childobjects too.
        /// </summary>
		/// <param name="nServerObjectId">OID of the object</param>
		/// <returns>the object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

        /// <summary>
        /// Searches for the serveobject which has the Oid, searches in the childobjects too.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object</param>
        /// <returns>the object</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
			IObject result = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			
			return result;
        }

		/// <summary>
		/// Checks if is referenced in own and child objects.
		/// </summary>
		/// <param name="nOid">OID of the object</param>
		/// <returns>true if the referenced object is in hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

        /// <summary>
        /// Checks if is referenced in own and child objects.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>true if the referenced object is in hierarchy</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
			bool result = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
			}

			return result;
        }

        /// <summary>
        /// Only the first property of the undo operation is handled, at index 0. Its value is
        /// replaced with whatever OnCustomUndo returns, and any further properties in the operation
        /// are ignored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty item = operation[0];

            PropertyId id = item.Id;
            Object o = item.Value;

            o = OnCustomUndo(id, o);

            item.Value = o;
        }
		#endregion
		#region Methods: internal override

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

        public override  IObject InternalFindObject(Int64 nOid)            
        {
            
			try
			{
                if (OID_Long == nOid) return this;
                return InternalFindSubObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

        public override  IObject InternalFindObjectDeep(Int64 nOid)            
        {
            
			try
			{
				IObject result = null;

				// The search runs depth-first in a fixed order: this object, then the nozzle,
				// camera and nozzle-changer lists, then the geometry restrictions, then the
				// segments, and finally the acceleration child. The first match wins, and the
				// custom hook is consulted only if nothing else matched.
				if(OID_Long == nOid) return this;

				#region AllowedNozzleTypes

				if(_fieldAllowedNozzleTypes != null)
				{
				    if(_fieldAllowedNozzleTypes.OID_Long == nOid) return _fieldAllowedNozzleTypes;
				    result = ((InternalIObject)_fieldAllowedNozzleTypes).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

				#region AllowedCameraTypes

				if(_fieldAllowedCameraTypes != null)
				{
				    if(_fieldAllowedCameraTypes.OID_Long == nOid) return _fieldAllowedCameraTypes;
				    result = ((InternalIObject)_fieldAllowedCameraTypes).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

				#region AllowedNozzleChangerTypes

				if(_fieldAllowedNozzleChangerTypes != null)
				{
				    if(_fieldAllowedNozzleChangerTypes.OID_Long == nOid) return _fieldAllowedNozzleChangerTypes;
				    result = ((InternalIObject)_fieldAllowedNozzleChangerTypes).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

				#region HeadGeomRestrictions

				if(_fieldHeadGeomRestrictions != null)
				{
				    if(_fieldHeadGeomRestrictions.OID_Long == nOid) return _fieldHeadGeomRestrictions;
				    result = ((InternalIObject)_fieldHeadGeomRestrictions).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

				#region StaticSegments

				if(_fieldStaticSegments != null)
				{
				    if(_fieldStaticSegments.OID_Long == nOid) return _fieldStaticSegments;
				    result = ((InternalIObject)_fieldStaticSegments).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

				#region MaxNozzleAcceleration

				if(_fieldMaxNozzleAcceleration != null)
				{
				    if(_fieldMaxNozzleAcceleration.OID_Long == nOid) return _fieldMaxNozzleAcceleration;
				    result = ((InternalIObject)_fieldMaxNozzleAcceleration).InternalFindObjectDeep(nOid);
				    if(result != null) return result;
				}
				#endregion

                

				#region Custom not generated code section starts
    
		
				result = OnInternalFindObjectDeep(nOid);
				return result;

		

				#endregion Custom not generated code section ends
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

        public override  IObject InternalFindServerObject(Int64 nServerObjectId)            
        {
            
			try 
			{
				IObject result = null;

				// Unlike the deep search, the collection proxies' own OIDs are not compared here.
				// Only their contents are searched, through InternalFindServerObject.
				if(OID_Long == nServerObjectId) return this;
				#region AllowedNozzleTypes

				if(_fieldAllowedNozzleTypes != null)
				{
				    result = ((InternalIObject)_fieldAllowedNozzleTypes).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

				#region AllowedCameraTypes

				if(_fieldAllowedCameraTypes != null)
				{
				    result = ((InternalIObject)_fieldAllowedCameraTypes).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

				#region AllowedNozzleChangerTypes

				if(_fieldAllowedNozzleChangerTypes != null)
				{
				    result = ((InternalIObject)_fieldAllowedNozzleChangerTypes).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

				#region HeadGeomRestrictions

				if(_fieldHeadGeomRestrictions != null)
				{
				    result = ((InternalIObject)_fieldHeadGeomRestrictions).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

				#region StaticSegments

				if(_fieldStaticSegments != null)
				{
				    result = ((InternalIObject)_fieldStaticSegments).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

				#region MaxNozzleAcceleration

				if(_fieldMaxNozzleAcceleration != null)
				{
				    result = ((InternalIObject)_fieldMaxNozzleAcceleration).InternalFindServerObject(nServerObjectId);
				    if(result != null) return result;
				}
				#endregion

                

				#region Custom not generated code section starts
    
		result = OnInternalFindServerObject(nServerObjectId);
		return result;

		

				#endregion Custom not generated code section ends
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        /// <summary>
        /// This head type contributes no child server objects and no sub-objects, so both of these
        /// methods leave the passed containers unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)            
        {
            
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)            
        {
            
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
        
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
			try
			{
                #region AttachableHeadType OID

                // An OID counts as referenced if it belongs to this object, to any child
                // collection proxy, or to anything beneath them. The custom hook decides only when
                // none of these match.
                if (OID_Long == nOid) return true;
				#endregion 

				#region AllowedNozzleTypes

				if(_fieldAllowedNozzleTypes != null)
				{
				    if(_fieldAllowedNozzleTypes.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldAllowedNozzleTypes).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

				#region AllowedCameraTypes

				if(_fieldAllowedCameraTypes != null)
				{
				    if(_fieldAllowedCameraTypes.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldAllowedCameraTypes).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

				#region AllowedNozzleChangerTypes

				if(_fieldAllowedNozzleChangerTypes != null)
				{
				    if(_fieldAllowedNozzleChangerTypes.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldAllowedNozzleChangerTypes).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

				#region HeadGeomRestrictions

				if(_fieldHeadGeomRestrictions != null)
				{
				    if(_fieldHeadGeomRestrictions.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldHeadGeomRestrictions).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

				#region StaticSegments

				if(_fieldStaticSegments != null)
				{
				    if(_fieldStaticSegments.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldStaticSegments).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

				#region MaxNozzleAcceleration

				if(_fieldMaxNozzleAcceleration != null)
				{
				    if(_fieldMaxNozzleAcceleration.OID_Long == nOid) return true;
				    else if(((InternalIObject)_fieldMaxNozzleAcceleration).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				#endregion

                

				#region Custom not generated code section starts
    
				return OnInternalIsReferencedInHierarchy(nOid);

				#endregion Custom not generated code section ends
			}
			catch(Exception ex)
			{
				Logger.DoLog("AttachableHeadType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        #endregion
    }
}
