/*
 * Holds a track range, given by a start and an end track number, as a proxy object on the client.
 * The values arrive from a StartEndTrackAreaData contract object through LoadData, which the
 * data-taking constructors and LoadDataFromBase call. Once loaded, the instance is entered in the
 * session's object cache under its OID, and it is entered again after binary deserialization. Undo
 * swaps the stored and current values of either track number, and other property ids go to
 * OnCustomUndo. The public find and child methods wrap the matching Internal methods with logging,
 * and those methods check this object's own OID before calling the base hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Properties;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Result;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using StartEndTrackAreaData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

    //-----------------------------------------------------------------------------
    // Code for StartEndTrackArea
	//
	/// <summary>
	/// TrackArea given by a start track number and an end track number.
	/// </summary>
    [Serializable]
    public sealed class StartEndTrackArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing values for StartTrack and EndTrack; both start at 0 and change only in LoadData
        /// or Undo, since neither property has a setter.
        /// </summary>
        private Int32 _fieldStartTrack = 0;
        private Int32 _fieldEndTrack = 0;

        //-----------------------------------------------------------------------------
        // Constructor, copy constructor, constructors for default creation and for 
        // deserialization from byte streaming operations
        //
        internal StartEndTrackArea()
        {
        }

        /// <summary>
        /// The parent is set before the data is loaded, and AddToServerObjectSubObjectCache runs
        /// last, so by then the object already carries the OID taken from the data.
        /// </summary>
        internal StartEndTrackArea(StartEndTrackAreaData data, IObject parent, Session session) : base(session)
        {
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// No data is loaded here, yet IsLoaded is set to true, so StartTrack and EndTrack read 0
        /// until a later LoadData call fills them.
        /// </summary>
        internal StartEndTrackArea(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            _aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same order as the data-only constructor, except that the association id is assigned
        /// after LoadData and before the object is added to the parent's cache.
        /// </summary>
        internal StartEndTrackArea(StartEndTrackAreaData data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>
		/// Data of any other type, and null, is ignored without error, so the current values stay
		/// as they are.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBaseData data)
        {
            StartEndTrackAreaData typedValueForData = data as StartEndTrackAreaData;
            if (typedValueForData != null)
            {
                this.LoadData(typedValueForData);
            }
		}

        /// <summary>
        /// After binary deserialization the session is taken from
        /// Session.InitializingSessionForDeserialization, since the object has no session of its
        /// own at that point. Only resource objects are put back into the static non-server cache,
        /// under their OID, and parents are restored after that.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			SetParentsAfterDeserialization();
        }

        //-----------------------------------------------------------------------------
        // Properties
        //
        [Model(true)]
        [Documentation("The start track number, returns where first track feeder will begin (0 for empty).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
		public Int32 StartTrack
		{
            // Read-only to callers; the value changes only through LoadData or an undo of
            // StartEndTrackArea_StartTrack.
            get
			{
				return this._fieldStartTrack;
			}
		}
       /// <summary>
       /// Read-only to callers; the value changes only through LoadData or an undo of
       /// StartEndTrackArea_EndTrack.
       /// </summary>
       [Model(true)]
        [Documentation("The end track number")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
		public Int32 EndTrack
		{
            get
			{
				return this._fieldEndTrack;
			}
		}

                
        //-----------------------------------------------------------------------------
        // Functions
        //
        #region LoadData and Undo methods
        
        internal void LoadData(StartEndTrackAreaData data)
        {
            // The whole load runs under LockObject, so the OID, the two fields, the base data and
            // the cache entry are set together against other code that takes the same lock.
            lock (LockObject)
            {
				Oib.Common.Proxy.Logging.Logger.DoLog("Loading StartEndTrackArea with OID: {0}", data.OID);

				// LoadData itself marks the object as a resource object and as loaded, so while
				// both flags stay set, any later load of this instance returns here and the first
				// values are kept.
				if (this.IsLoaded && this.IsResourceObject)
			        return;

			    // IsLoaded stays false while the load runs; if a step below throws, the flag stays
			    // false and a later call is not skipped by the check above.
			    this.IsLoaded = false;

				// A negative OID is replaced by its entry in the session's MapOids when one
				// exists, and the data object passed in is changed as well. For example, OID -5
				// with MapOids[-5] = 1200 becomes 1200; without an entry, -5 is kept.
				if (data.OID < 0)
				{
					if (this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = this.SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				
				_fieldStartTrack = data.StartTrack;
				_fieldEndTrack = data.EndTrack;

				// The typed fields are set before the shared base data is loaded.
				base.LoadData(data);

				this.SetAsResourceObject();
				// The cache entry uses the OID after the mapping above, so a mapped object is
				// found under its positive id.
				this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);

				this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Does nothing, so the values change only when LoadData is called again.
        /// </summary>
        public override void Reload()
        {
        }

        /// <summary>
        /// The channel is looked up by the interface name string together with this object's
        /// session.
        /// </summary>
        private IStartEndTrackArea GetChannel()
        {
            return SessionManager.GetChannel<IStartEndTrackArea>("IStartEndTrackArea", SessionInstance);
        }

        /// <summary>
        /// Returns the IStartEndTrackArea channel from GetChannel as an untyped object.
        /// </summary>
        object IProxy.GetProxy()  // Return an actual server object proxy/channel
        {
            return GetChannel();
        }

        /// <summary>
        /// Only the first entry of the operation is used. The stored value and the current field
        /// are swapped, so running the same operation a second time restores the first state. For
        /// example, StartTrack 4 with stored value 2 gives StartTrack 2 and stores 4. The unboxing
        /// cast throws if the stored value is null or is not a boxed Int32.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty p = operation[0];
            PropertyId propId = p.Id;
            object value = p.Value;

            switch (propId)
            {
                //=========
                // Simple
                //=========
                case PropertyId.StartEndTrackArea_StartTrack:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + value + "].", "Undo");
                    object StartTrack = _fieldStartTrack;
                    _fieldStartTrack = (Int32) value;
                    value = StartTrack;
                    break;
        
                case PropertyId.StartEndTrackArea_EndTrack:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldEndTrack + "] Orig Value = [" + value + "].", "Undo");
                    object EndTrack = _fieldEndTrack;
                    _fieldEndTrack = (Int32) value;
                    value = EndTrack;
                    break;
                
                // Other property ids go to OnCustomUndo, and whatever it returns is written back
                // into the operation as the value for the next swap.
                default:
                    value = OnCustomUndo(propId, value);
                    break;
            }
            p.Value = value;
        }
        #endregion

        #region GetChildServerObjects Methods

        /// <summary>
        /// The start message is logged only when debug is on, but the result message in finally is
        /// always logged. When the inner call throws, it is logged as "did not find" because the
        /// result is still null.
        /// </summary>
        public override IObject FindObject(Int32 nOid)
        {
            IObject nRetVal = null;

            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting StartEndTrackArea[{1}]:FindObject({0})", nOid, OID);
            }

            // An exception is logged once inside InternalFindObject and again here before it is
            // rethrown, so one failure writes two error entries.
            try
            {
                nRetVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.FindObject(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (nRetVal != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{2}].FindObject({0}) found object type: {1}", nOid, nRetVal.GetType().Name, OID);
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// Same wrapper as FindObject, calling InternalFindObjectDeep; a failure is also logged
        /// both inside the inner method and here.
        /// </summary>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            IObject nRetVal = null;

            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting StartEndTrackArea[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                nRetVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.FindObjectDeep(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (nRetVal != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, nRetVal.GetType().Name, OID);
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// The null check sits outside the try, so an ArgumentNullException is neither logged nor
        /// reported by the finally block.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (null == dictServerObjects)
                throw new ArgumentNullException("dictServerObjects");

            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting StartEndTrackArea[{2}]:GetChildServerObjects({0},{1})",
                                                bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.GetChildServerObjects(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers every entry in the dictionary, including ones added before this
                // call, since the inner method adds nothing here.
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
            
        /// <summary>
        /// Unlike the other wrappers, this one logs nothing on success, only on an exception.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.GetChildSubObjects(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

            
        /// <summary>
        /// Same wrapper as FindObject, calling InternalFindServerObject with a server object id.
        /// </summary>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            IObject nRetVal = null;

            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting StartEndTrackArea[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                nRetVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.FindServerObject(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (nRetVal != null)
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, nRetVal.GetType().Name, OID);
                }
                else
                {
                    Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return nRetVal;
        }


        /// <summary>
        /// If the inner call throws, the finally block still logs a result of false before the
        /// exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            bool bIsReferenced = false;

            if (Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("Starting StartEndTrackArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.IsReferencedInHierarchy(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }


            return bIsReferenced;
        }
        #endregion

        #region Internal Find and Get methods


        /// <summary>
        /// A match on this object's own OID returns this object without calling the
        /// OnInternalFindObject hook; otherwise the hook's result, which may be null, is returned.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }


                IObject objRetVal = null;

                objRetVal = OnInternalFindObject(                    nOid);
            
                return objRetVal;                    
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.InternalFindObject(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks the object's own OID first, as InternalFindObject does, and only then calls the
        /// deep-search hook OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject objRetVal = null;




                if (OID == nOid)
                {
                    return this;
                }

                objRetVal = OnInternalFindObjectDeep(nOid);

                return objRetVal;
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.InternalFindObjectDeep(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// There is no check against this object's own OID here; the id goes straight to
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                IObject objRetVal = null;




                objRetVal = OnInternalFindServerObject(nServerObjectId);

                return objRetVal;
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.InternalFindServerObject(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// The body is empty, so the dictionary is left unchanged for any hierarchy level and
        /// either value of bOnlyIncludeLoaded.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {




        }

        /// <summary>
        /// The body is empty, so this object adds no entries to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {         
            
        }
            
        /// <summary>
        /// The object counts as referenced when the OID is its own; otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Oib.Common.Proxy.Logging.Logger.DoLog("StartEndTrackArea.InternalIsReferencedInHierarchy(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
	}
}
