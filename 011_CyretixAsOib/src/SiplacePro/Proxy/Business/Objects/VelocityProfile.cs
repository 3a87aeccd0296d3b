/*
 * VelocityProfile is a client-side proxy for a velocity profile: an index number, an additional
 * time and a description copied from a contract data object. Each constructor attaches the object
 * to a parent and registers it in that parent's sub-object cache. LoadData runs under a lock and
 * maps temporary negative OIDs to real ones through the session's map. It then copies the three
 * fields, marks the object as a resource and adds it to the session's static non-server cache. The
 * public lookup methods add logging around Internal* methods, which check the object's own OID and
 * then defer to the base class's On* hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Has no child server objects or child sub-objects, and its three values can only be set
    /// through LoadData.
    /// </summary>
    [Serializable]
    public sealed class VelocityProfile : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region IDeserializationCallback

        /// <summary>
        /// The session must be set before the cache check, because _session is used right after it
        /// and would otherwise not yet refer to the deserializing session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Set the SesstionsInstance for static Resource Objects.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Add object 
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are re-added to the static cache under their OID. A
                // non-resource instance comes back from deserialization without being cached.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Restoring parents runs whether or not a session was found, so the hierarchy links
            // are rebuilt even for objects left out of the cache.
            SetParentsAfterDeserialization();
        }

        #endregion


        #region Members

        /// <summary>
        /// The three initial values match the DefaultValue attributes on the properties, so an
        /// instance that never received data reports those defaults.
        /// </summary>
        private int  _fieldIndexNumber         =0;
        private double _fieldAdditionalTime     =0;
        private string _fieldDescription         ="";

        #endregion // Member

        #region Initialization

        /// <summary>
        /// Leaves the session, parent, OID and fields at their defaults; nothing here loads data or
        /// joins a cache.
        /// </summary>
        internal VelocityProfile()
        {
        }

        /// <summary>
        /// Registration with the parent happens after LoadData, so by then the OID from the data,
        /// mapped if it was temporary, has already been applied.
        /// </summary>
        internal VelocityProfile(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Has no data to load, so the fields stay at 0, 0 and "". Reload in this class does
        /// nothing, so calling it will not fill them either.
        /// </summary>
        internal VelocityProfile(Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded    = true; // We fake it, there nothing to load unless the client needs it to and call Reload
            AddToServerObjectSubObjectCache(parent); // Add this to parents sub object list
        }

        /// <summary>
        /// Same sequence as the data-only constructor, but it also stores the association id, set
        /// after LoadData has run.
        /// </summary>
        internal VelocityProfile(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile data, Architecture.Interfaces.IObject parent, Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid=aid;
            AddToServerObjectSubObjectCache(parent); // Add this to parents sub object list
        }


        /// <summary>
        /// The 'as' cast yields null for any other contract type, and such data is ignored without
        /// an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile typedData=data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile;
            if (typedData!=null)
            {
                LoadData(typedData);
            }
        }

        /// <summary>
        /// A null data argument throws NullReferenceException at the log call, before the lock body
        /// does anything else.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile data)
        {
            lock (LockObject)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VelocityProfile with OID: {0}", data.OID);

                // A resource object that is already loaded ignores any later load, so neither its
                // fields nor its OID can be refreshed this way.
                if (IsLoaded && IsResourceObject)
                    return;
            
                // IsLoaded stays false for the rest of the load and becomes true only at the end.
                // If an exception escapes partway, the object is left marked as not loaded.
                IsLoaded = false;

                // OID Mapping start

                // Map temp OIDs (< 0) to real OIDs.
                if (data.OID < 0) 
                {
                    // Example: if data.OID is -5 and MapOids maps -5 to 1200, the caller's data
                    // object is rewritten to 1200 before SetOid. A negative OID with no entry in
                    // the map is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID =  SessionInstance.MapOids[data.OID];
                    }
                }

                // OID Mapping stop
                SetOid(data.OID);

                // All three values are copied directly from the data, with no range checks
                // applied.
                _fieldIndexNumber = data.IndexNumber;
                _fieldAdditionalTime = data.AdditionalTime;
                _fieldDescription = data.Description;


                // The base load runs after the typed fields are copied and before the object is
                // marked as a resource and cached.
                base.LoadData(data);

                SetAsResourceObject();
                // The static cache is keyed by the OID set above, so for a temporary OID it holds
                // the mapped value when the map had an entry for it.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                IsLoaded    = true;
            }
        }

        /// <summary>
        /// Intentionally empty: there is no owning server or info object to fetch fresh data from,
        /// so the values stay as last loaded.
        /// </summary>
        public override void Reload()
        {
#region User Code
            // Systemelement VelocityProfileData has no reference to a ServerObject or a InfoObject.
            // Model Docu: 8.2 Classes of the core model used outside of a server object hierarchy
#endregion // User Code
        }

        #endregion // Initialization


        #region ObjectClass Properties

        /// <summary>
        /// Read-only. The value changes only through LoadData.
        /// </summary>
        [System.ComponentModel.DefaultValue ( 0 )]
        		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation ( "Index of the velocity profile" )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model ( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType ( Architecture.Types.PropertyType.Primitive )]

        public Int32 IndexNumber
        {
            get
            {
        
                #region User Code
                #endregion // User Code
            
                return _fieldIndexNumber;
            }
        }
        	
		/// <summary>
		/// Read-only. Returns the additional time exactly as it arrived in the contract data.
		/// </summary>
		[System.ComponentModel.DefaultValue ( 0 )]
        		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation ( "Additional travel time when used." )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model ( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType ( Architecture.Types.PropertyType.Primitive )]

        public System.Double AdditionalTime
        {
            get
            {
        
                #region User Code
                #endregion // User Code
            
                return _fieldAdditionalTime;
            }
        }
        /// <summary>
        /// Read-only. It stays "" until data has been loaded.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue ( 50 )]
        		[System.ComponentModel.DefaultValue ( "" )]
        		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation ( "textual description of the profile" )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model ( true )]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType ( Architecture.Types.PropertyType.Primitive )]

        public String Description
        {
            get
            {
        
                #region User Code
                #endregion // User Code
            
                return _fieldDescription;
            }
        }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Looks up a service channel by the contract interface name for this object's session. In
        /// this class it is used only by IProxy.GetProxy.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVelocityProfile GetChannel()
        {
            return Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVelocityProfile>("IVelocityProfile", this.SessionInstance);
        }


        #region IProxy Members

        /// <summary>
        /// Returns the channel itself rather than this object, so IProxy callers talk to the
        /// service contract directly.
        /// </summary>
        Object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }


        #endregion



        #region IObject Members

        /// <summary>
        /// The start message is logged only when debug is enabled, but the result message in
        /// finally is always logged. The exception is rethrown with 'throw;', which keeps its
        /// original stack trace.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject retObject=null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindObject({0})", nOid, OID);
            try
            {
                retObject = InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Finally also runs after an exception, when retObject is still null, so a failed
                // search logs "did not find" after the error entry.
                if (retObject != null)
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID);
                else Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
            return retObject;
        }

        /// <summary>
        /// Uses the same logging and rethrow pattern as FindObject, delegating to the deep search.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject retObject=null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindObjectDeep({0})", nOid, OID);
            try
            {
                retObject = InternalFindObjectDeep(nOid);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObject != null)
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID);
                else Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
            return retObject;
        }

        /// <summary>
        /// The argument check comes before the try block so that the finally block can safely read
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects==null) throw new ArgumentNullException("dictServerObjects");

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the size of the whole dictionary, including entries the caller added
                // earlier. Because this class adds none, it equals the incoming count.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,  nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one logs only when an exception occurs.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects==null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Uses the same pattern as FindObject, but searches by server object id instead of OID.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject retObject=null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                retObject = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObject != null)
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID);
                else Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
            return retObject;
        }

        /// <summary>
        /// Logs the result in finally every time; after an exception it reports false, the initial
        /// value.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool referenced = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            try
            {
                referenced= InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, OID);
            }
            return referenced;
        }
        #endregion


        #region IUndo
        /// <summary>
        /// Only the first property of the operation is undone. The switch has no cases of its own,
        /// so every property goes to OnCustomUndo, and its result replaces the stored value.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Types.PropertyId property = undoProperty.Id;
            object val = undoProperty.Value;
            switch (property)
            {

				default:
					val = OnCustomUndo(property, val);
					break;
            }
            undoProperty.Value = val;
        }
        #endregion

        #region InternalFindObject
        /// <summary>
        /// A match on this object's own OID returns the object at once. Any other id goes to the
        /// base hook, because this object has no children to search.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
             try
            {
                if (OID == nOid)
                {
                    return this;
                }
                Architecture.Interfaces.IObject searchedObject = null;

                searchedObject = OnInternalFindObject(nOid);
                return searchedObject;
            }
           	catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
        }
        #endregion
        #region InternalFindObjectDeep
        /// <summary>
        /// Uses the same self-check as InternalFindObject, then defers to the deep-search hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
             try
            {
                Architecture.Interfaces.IObject searchedObject = null;
                if (OID == nOid)
                {
                    return this;
                }

                searchedObject = OnInternalFindObjectDeep(nOid);
                return searchedObject;

            }
           	catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
        }
        #endregion


        #region InternalFindServerObject
        /// <summary>
        /// Does not compare against its own OID, since this is not a server object. The search
        /// rests entirely on the base hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
             try
            {
                Architecture.Interfaces.IObject searchedObject = null;

                searchedObject = OnInternalFindServerObject(nServerObjectId);
                return searchedObject;

            }
           	catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
        }
        #endregion


        #region InternalGetChildServerObjects
        /// <summary>
        /// Leaves the dictionary unchanged, so callers that build a hierarchy get nothing from this
        /// object.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // VelocityProfile has no childServerObjects
            return;
        }
        #endregion


        #region InternalGetChildSubObjects
        /// <summary>
        /// Adds nothing to childObjects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // VelocityProfile has no childSubObjects
            return;
        }
        #endregion


        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Matching its own OID counts as referenced; otherwise the answer comes from the base
        /// hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
             try
            {
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
           	catch(Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
        }
        #endregion


        #endregion // Methods
    }
}
