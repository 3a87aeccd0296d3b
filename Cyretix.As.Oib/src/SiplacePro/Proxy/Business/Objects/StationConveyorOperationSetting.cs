using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Timers;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
        /// <summary>
        /// The proxy class StationConveyorOperationSetting.
		/// </summary>
        [Serializable]
        public sealed class StationConveyorOperationSetting
	: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
      {
				/// <summary>
			/// Selected placement mode setting.
			/// </summary>
			[global::System.ComponentModel.DefaultValue(StationPlacementMode.Alternating)]
			[DocumentationAttribute("Selected placement mode setting")]
			[ModelAttribute(true)]
			public StationPlacementMode PlacementMode { get; private set;} = StationPlacementMode.Alternating;

                /// <summary>
                /// Sets the additional attributes from the given data object.
                /// </summary>
                /// <param name="dataObjectBase">	/  A base data object.<br/></param>
                protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
                {
                    // This is a direct cast, so a data object of any other type throws
                    // InvalidCastException here. LoadDataFromBase instead checks the type with
                    // "as" and skips a mismatch.
                    var data = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting)dataObjectBase;
                    // PlacementMode keeps its Alternating default until this runs, and the int is
                    // cast without range checking.
                    PlacementMode = (StationPlacementMode)data.PlacementMode_Int;
                }
		
                /// <summary>
                /// StationConveyorOperationSetting data deserializing callback method.
                /// </summary>
                /// <param name="sender">The sender.</param>
                void IDeserializationCallback.OnDeserialization(Object sender)
                {
                    // The session has to be attached first, because the cache insert below goes
                    // through _session.
                    SetSessionInstance(Session.InitializingSessionForDeserialization);
            
                    // Only resource objects go into the static cache, and only when a session is
                    // available during deserialization. Otherwise the object stays out of the
                    // cache.
                    if ((_session != null) && IsResourceObject)
                    {
                        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    
                    // Parent links are restored last, after the session and the cache entry are in
                    // place.
                    SetParentsAfterDeserialization();
                }
        
                #region finder

                /// <summary>
                /// Creates an empty StationConveyorOperationSetting.
                /// </summary>
                internal StationConveyorOperationSetting()
                {
                }
        
                /// <summary>
                /// (sub-)containment relation sub-class	/ StationConveyorOperationSetting class.
                /// </summary>
                /// <param name="data">	/  A StationConveyorOperationSetting - data object.<br/></param>
                /// <param name="parent">	/  Containment-Relation parent of the sub-class.<br/></param>
                /// <param name="session">	/  A session instance.<br/></param>
                internal StationConveyorOperationSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting data, IObject parent, Session session) : base (session)
                {
                    // The parent is set before the data is loaded, and the object is added to the
                    // parent's sub-object cache only after loading, once its OID is final.
                    SetParent (parent, false, true);
                    LoadData(data);
                    AddToServerObjectSubObjectCache(parent);
                }

                /// <summary>
                /// This Constructor is used from non-containment relations<br/>
                /// It only creats placeholders with initial data and<br/>
                /// will load all data when data is need.
                /// </summary>
                /// <param name="parent">	/  Containment-Relation parent of the sub-class.<br/></param>
                /// <param name="aid">	/  An association id for the object relation.<br/></param>
                /// <param name="session">	/  A session instance.<br/></param>
                internal StationConveyorOperationSetting(IObject parent, AssociationId aid, Session session) : base (session)
                {
                    // This constructor creates a placeholder: it holds only the association id,
                    // and no data object is loaded here.
                    SetParent (parent, false, true);
                    // The association id identifies this object within the parent's relation.
                    _aid = aid;
                    // The object is marked as loaded even though none of its fields have been
                    // read, so the fields keep their declared defaults.
                    IsLoaded = true;
                    AddToServerObjectSubObjectCache(parent);
                }

                /// <summary>
                /// (non-containment) relation referenced sub-class constructor.
                /// </summary>
                /// <param name="data">	/  A StationConveyorOperationSetting - data object.<br/></param>
                /// <param name="parent">	/  Non-containment-Relation parent of the relation class.<br/></param>
                /// <param name="aid">	/  Association id of the association.<br/></param>
                /// <param name="session">	/  A session instance.<br/></param>
                internal StationConveyorOperationSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting data, IObject parent, AssociationId aid, Session session) : base (session)
                {
                    SetParent (parent, false, true);
				
                    // Unlike the placeholder constructor, this one loads the data first and then
                    // records the association id.
                    LoadData(data);
                    _aid = aid;
                    AddToServerObjectSubObjectCache(parent);
                }
				
                /// <summary>
                /// This Method is used from base structure to avoid multiple service calls!
                /// </summary>
                /// <param name="data">	/  A base data object.<br/></param>
                internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
                {
                    var json = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting;
                    // A null value or a data object of another type is ignored, and the object
                    // keeps whatever it already holds.
                    if (json != null)
                    {
                        LoadData(json);
                    }
                }

                /// <summary>
                /// This Method sets all attributes from given data object.
                /// </summary>
                /// <param name="data">	/  A StationConveyorOperationSetting - data object.<br/></param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting data)
                {
                    // The whole load runs under LockObject, so another thread cannot see the
                    // loaded flag, the OID and the fields in a mixed state.
                    lock (LockObject)
                    {
                        Logger.DoLog("Loading StationConveyorOperationSetting with OID: {0}", data.OID_Long);
                        // Once a resource object is loaded it is never overwritten, so repeated
                        // loads of shared data cost only the log line. A non-resource object is
                        // reloaded every time.
                        if (IsLoaded
                            && IsResourceObject)
                        {
                            return;
                        }

                        // IsLoaded stays false while the fields are being replaced. If anything
                        // below throws, the object is left marked as not loaded rather than half
                        // loaded.
                        IsLoaded = false;
                        // New objects carry a negative OID until the server assigns a real one. If
                        // the session has already recorded that mapping, the data object is
                        // rewritten to the server OID first, so that SetOid and the cache entry
                        // below both use the final id.
                        if (data.OID_Long < 0
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        {
                            //--> If data object is a new object (with negative long!). New OID is already in map OIDs 
                            data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                        }

                        // The OID is set before the fields and before the cache insert, because
                        // AddStaticNonServer below is keyed by OID_Long and would otherwise
                        // register the object under its old id.
                        SetOid(data.OID_Long);			
						
                        _fieldSubId = data.SubId;
                        // Casting an int to an enum does not check the value, so any number sent
                        // by the service is stored as it is, even one that is not a defined
                        // member.
                        _fieldFixedRailOrientation = (FixedConveyorRailOrientation)data.FixedRailOrientation_Int;
                        _fieldConveyorWideness = (ConveyorWideness)data.ConveyorWideness_Int;
                        _fieldConveyorMode = (ConveyorMode)data.ConveyorMode_Int;
                        // The base class loads the shared attributes only after this class's own
                        // fields are set, and OnLoadData below sets PlacementMode from the same
                        // data object.
                        base.LoadData(data);

                        // The object is marked as a resource here, so from now on the early return
                        // above applies to it.
                        SetAsResourceObject();

                        // The object is cached under its final OID so that later lookups by this
                        // id return this instance.
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                        // This is set last, only after the object is cached and marked as a
                        // resource object.
                        IsLoaded = true;
                    }
                }

                /// <summary>
                /// Reload is overridden with an empty body, so calling it on this object never
                /// fetches anything from the service.
                /// </summary>
                public override void Reload()
                {
                }
        
                #endregion

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorOperationSetting GetChannel()
		{
			// The channel is looked up by the contract name and the current session each time it
			// is requested.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorOperationSetting>("IStationConveyorOperationSetting", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// The returned value is the service channel, not this object.
			return GetChannel();
		}
 
		[global::System.ComponentModel.DefaultValue(0)]
			[DocumentationAttribute("Contains a restriction element, that is used whithin the restriction table  of the station type, in order to express the station software version dependent behavior.")]
			[ModelAttribute(true)]
			[PropertyStereoTypeAttribute(PropertyType.Primitive)]
			public Int32 SubId { get { return _fieldSubId; } }
		
		/// <summary>
		/// The field defaults to 0, which matches the DefaultValue attribute on SubId.
		/// </summary>
		private Int32 _fieldSubId;

		[global::System.ComponentModel.DefaultValue(FixedConveyorRailOrientation.Right)]
			[DocumentationAttribute("Selected orientation of the fixed rail")]
			[ModelAttribute(true)]
			[PropertyStereoTypeAttribute(PropertyType.Primitive)]
			public FixedConveyorRailOrientation FixedRailOrientation { get { return _fieldFixedRailOrientation; } }
		
		/// <summary>
		/// The initializer matches the DefaultValue attribute (Right), so an object that is never
		/// loaded reports the documented default.
		/// </summary>
		private FixedConveyorRailOrientation _fieldFixedRailOrientation = FixedConveyorRailOrientation.Right;

		[global::System.ComponentModel.DefaultValue(ConveyorWideness.Position_230_0)]
			[DocumentationAttribute("Selected wideness setting")]
			[ModelAttribute(true)]
			[PropertyStereoTypeAttribute(PropertyType.Primitive)]
			public ConveyorWideness ConveyorWideness { get { return _fieldConveyorWideness; } }
		
		/// <summary>
		/// The initializer matches the DefaultValue attribute, Position_230_0.
		/// </summary>
		private ConveyorWideness _fieldConveyorWideness = ConveyorWideness.Position_230_0;

		[global::System.ComponentModel.DefaultValue(ConveyorMode.Single)]
			[DocumentationAttribute("Selected ConveyorMode setting")]
			[ModelAttribute(true)]
			[PropertyStereoTypeAttribute(PropertyType.Primitive)]
			public ConveyorMode ConveyorMode { get { return _fieldConveyorMode; } }

		/// <summary>
		/// The initializer matches the DefaultValue attribute, Single.
		/// </summary>
		private ConveyorMode _fieldConveyorMode = ConveyorMode.Single;
        /// <summary>
        /// Search object by OID.
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 never loses a value, so this overload behaves exactly like
            // the long overload.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            IObject resultObj = null;

            // The start message is logged only at debug level, but the outcome in the finally
            // block is logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // This searches only this object and its direct lookup. FindObjectDeep below also
                // searches the subtree.
                resultObj = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                // The bare "throw;" keeps the original stack trace. The finally block still runs,
                // and because resultObj is still null it logs "did not find" even when an
                // exception occurred.
                throw;
            }
            finally
            {
                if (resultObj != null)
                {
                    Logger.DoLog("StationConveyorOperationSetting[{2}].FindObject({0}) found object type: {1}", nOid, resultObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorOperationSetting[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return resultObj;
        }

        /// <summary>
        /// Search deep for the object by OId (search is performed in subtree too, unlike FindObject).
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Search deep for the object by OId (search is performed in subtree too, unlike FindObject).
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject resultObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // The deep search delegates to InternalFindObjectDeep, which first checks whether
                // the id is this object's own OID.
                resultObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                // The exception is rethrown after logging, and the finally block still logs a
                // not-found result.
                throw;
            }
            finally
            {
                if (resultObj != null)
                {
                    Logger.DoLog("StationConveyorOperationSetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorOperationSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return resultObj;
        }

        /// <summary>
        /// Adds all ServerObjects in the subtree below this object to dictServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">	/ Only include objects, that are already loaded with their data, otherwise create placeholder objects too.	<br/></param>
        /// <param name="nHierarchyLevel">	/ Only include objects below <i>nHierarchyLevel</i> levels, otherwise add them without their subtree.	<br/></param>
        /// <param name="dictServerObjects">	/ This dictionary is filled with the found objects.	<br/></param>
        /// <seealso cref = "Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase"/>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // ReSharper disable ArgumentNullCheck
            if (dictServerObjects == null)
            {
                // The null check runs before the try block, because the finally block reads
                // dictServerObjects.Count and would throw NullReferenceException on a null
                // dictionary.
                throw new ArgumentNullException("dictServerObjects");
            }
            // ReSharper restore ArgumentNullCheck

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorOperationSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // For this class the internal method is empty, so the dictionary is returned
                // unchanged and the count that is logged is whatever the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("StationConveyorOperationSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }
        /// <summary>
        /// Adds all sub objects in the subtree below this object to childObjects (recursively).
        /// </summary>
        /// <param name="childObjects">	/ This list will be filled with found (sub)objects.	<br/></param>
        /// <seealso cref = "IObject"/>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // ReSharper disable ArgumentNullCheck
            if (childObjects == null)
            {
                // The argument is checked before delegating, so a null list fails with
                // ArgumentNullException and not inside the internal method.
                throw new ArgumentNullException("childObjects");
            }
            // ReSharper restore ArgumentNullCheck

            try
            {
                // The internal method is empty here, so the list is left unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nServerObjectId">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nServerObjectId">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject resultObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // This never matches on this object's own OID. The search is fully delegated to
                // OnInternalFindServerObject, unlike the other find methods.
                resultObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (resultObj != null)
                {
                    Logger.DoLog("StationConveyorOperationSetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorOperationSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return resultObj;
        }
        /// <summary>
        /// Check the object if it is referenced in hierarchy.
        /// All local caches should be searched (including sub objects of server objects like lane), but not the database!
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ True if the object is referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Check the object if it is referenced in hierarchy.
        /// All local caches should be searched (including sub objects of server objects like lane), but not the database!
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ True if the object is referenced, otherwise false.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorOperationSetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // The result stays false if the internal check throws, and the finally block then
                // logs false before the exception propagates.
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("StationConveyorOperationSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }

            return result;
        }
        #region IUndo Interface
        /// <summary>
        /// IUndo.Undo - implementation.
        /// Is called from staticUndoHandler.
        /// </summary>
        /// <param name="operation"> /Undo operation object.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the undo operation is applied. Any further entries are
            // ignored by this method.
            var undoProperty = operation[0];
            var property = undoProperty.Id;
            var value = undoProperty.Value;

            // OnCustomUndo returns the value that the property is restored to.
            value = OnCustomUndo(property, value);

            // The value is written back into the same entry, so the operation holds the value that
            // was actually used.
            undoProperty.Value = value;
        }
        #endregion IUndo Interface
        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID returns immediately without asking the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Search deep for the object by OId (search is performed in subtree too, unlike FindObject).
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Search deep for the object by OId (search is performed in subtree too, unlike FindObject).
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // The object itself is checked before its subtree.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nServerObjectId">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Search  object by OID.
        /// </summary>
        /// <param name="nServerObjectId">/ The object - Id <br/></param>
        /// <returns>/ The Object if found, otherwise null.</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // No check against this object's OID is made here. The result depends entirely on
                // the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds all ServerObjects in the subtree below this object to dictServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">	/ Only include objects, that are already loaded with their data, otherwise create placeholder objects too.	<br/></param>
        /// <param name="nHierarchyLevel">	/ Only include objects below <i>nHierarchyLevel</i> levels, otherwise add them without their subtree.	<br/></param>
        /// <param name="dictServerObjects">	/ This dictionary is filled with the found objects.	<br/></param>
        /// <seealso cref = "Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase"/>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }
        /// <summary>
        /// Adds all sub objects in the subtree below this object to childObjects (recursively).
        /// </summary>
        /// <param name="childObjects">	/ This list will be filled with found (sub)objects.	<br/></param>
        /// <seealso cref = "IObject"/>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        /// <summary>
        /// Check the object if it is referenced in hierarchy.
        /// All local caches should be searched (including sub objects of server objects like lane), but not the database!
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ True if the object is referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Check the object if it is referenced in hierarchy.
        /// All local caches should be searched (including sub objects of server objects like lane), but not the database!
        /// </summary>
        /// <param name="nOid">/ The object - Id <br/></param>
        /// <returns>/ True if the object is referenced, otherwise false.</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // An object always counts as referenced by its own OID.
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Any other id is answered by the hook, which the summary above says should search
                // only local caches and not the database.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("StationConveyorOperationSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}
