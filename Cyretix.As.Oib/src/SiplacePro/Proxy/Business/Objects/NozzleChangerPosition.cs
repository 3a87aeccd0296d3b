/*
 * Represents one nozzle changer position as a read-only proxy object that holds five values copied
 * from a contract data object: sub ID, angle and X/Y/Z offsets. A constructor sets the parent
 * first, then loads data, then registers the object in its parent's sub-object cache. LoadData
 * maps temporary negative OIDs, copies the fields and registers the object in the session's static
 * non-server cache. After deserialization the object is rebound to the initializing session and
 * its parent links are restored. Each public lookup wraps an Internal variant that adds logging
 * and rethrows errors, and those variants check this object's own OID before deferring to base
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using T = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleChangerPosition;
    using System.Linq;
    
				/// <summary>
				/// The class is sealed and has no setters, so its five values change only when
				/// LoadData copies them from a contract data object.
				/// </summary>
				[Serializable()]
    				public sealed class NozzleChangerPosition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the whole object graph is deserialized. The session must be set first because
        /// the cache registration and the parent restoration both depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization (object sender)
        {
			// Set the session instance
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// With no initializing session, or for an object that is not a resource object, cache
			// registration is skipped, but parent relations are still restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Set parent-child relations
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Attribute Cache

		#endregion

		#region Constructors
		/// <summary>
		/// This constructor sets no session, parent, OID or data, so all five fields stay at zero
		/// until something loads them.
		/// </summary>
		internal NozzleChangerPosition() {
		}

		/// <summary>
		/// Order matters here: the parent is attached before LoadData because base.LoadData needs
		/// parental relations. Registration in the parent's sub-object cache comes last, once the
		/// OID is known.
		/// </summary>
		internal NozzleChangerPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Special constructor exclusively used for CRUD operations
		/// </summary>
		internal NozzleChangerPosition(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// The parent is set without loading any data, so every field keeps its default of
			// zero.
			SetParent(parent, false, true);
			_aid = aid;
			// The object is marked loaded even though no values were copied. A later LoadData call
			// then returns early only if the object is also a resource object.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Special constructor exclusively used for CRUD operations
        /// </summary>
        internal NozzleChangerPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association ID is assigned after LoadData, so nothing inside LoadData can see
            // it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
		#endregion
		
		#region Loading

        /// <summary>
        /// Load the object (By reference)
        /// Called only by Base class of ServerObjectBase:LoadData()
        /// </summary>
        internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase objectData )
        {
            // The "as" cast yields null for any other data type, and such data is ignored without
            // an error, leaving the fields unchanged.
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data = objectData as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition;
            if (data != null)
            {
                LoadData(data);
            }
        }

		/// <summary>
        /// Load the object (By reference)
        /// Called only by LoadDataFromBase()
		/// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition data)
		{
			// Locking on LockObject keeps a concurrent load from interleaving its field writes or
			// its cache registration with this one.
			lock(LockObject)
			{ 
				// This line logs on every call, unlike the lookup traces, which check
				// IsDebugEnabled first.
				Logger.DoLog("Loading NozzleChangerPosition with OID: {0}", data.OID_Long);
				// A resource object that is already loaded keeps its current values, and later
				// data for it is ignored.
				if ( IsLoaded && IsResourceObject ) 
				{
					return;
				}

				// IsLoaded stays false until the final step, so an exception partway through
				// leaves the object marked as not loaded.
				IsLoaded = false;
				// A negative OID is a temporary one. If the session maps it, for example -5 to
				// 1234, the caller's data object is rewritten to 1234 and this object takes that
				// OID. An unmapped negative OID is kept unchanged.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				_fieldSubID = data.SubID;
				_fieldAngle = data.Angle;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;

				// Important to set the data after assigning of the fields
				// This is because parental relations need to be established
				// before assigning member values from a proxy data object
				base.LoadData(data);

				// Set resource object indication
				SetAsResourceObject();

				// The object is registered under the OID resolved above, so a cache lookup by the
				// mapped OID (1234 in the example) finds this object.
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				IsLoaded = true;
			}
		}
        /// <summary>
        /// Reload does nothing, so the values can only be refreshed by passing new data to
        /// LoadData.
        /// </summary>
        public override void Reload()
        {
        }
		#endregion

		#region Private members

		/// <summary>
		/// The fields are written only in LoadData and read by the property getters below. Until a
		/// load happens they hold the defaults of 0 and 0.0.
		/// </summary>
		private int _fieldSubID;
		private double _fieldAngle;
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;

		#endregion

		#region Public members and Properties

					/// <summary>
					/// Gets the Subid of the NozzleChangerPosition.
					///</summary>
					/// <remarks>
					/// Contains the restriction id of the nozzle changer position.	
					/// </remarks>
									[DefaultValue(0)]
								[Documentation("Contains the restriction id of the nozzle changer position.")]
								[Model(true)]
								[PropertyStereoType(PropertyType.Primitive)]
		    public int SubID
    {
					// Each getter returns the cached field directly, without locking and without
					// triggering a load.
					get
					{
						return _fieldSubID;
					}
				}
					/// <summary>
					/// Gets the Angle of the NozzleChangerPosition.
					///</summary>
					/// <remarks>
					/// Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.	
					/// </remarks>
									[DefaultValue(0)]
								[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.")]
								[Model(true)]
								[PropertyStereoType(PropertyType.Primitive)]
		    public double Angle
    {
					get
					{
						return _fieldAngle;
					}
				}
					/// <summary>
					/// Gets the OffsetX of the NozzleChangerPosition.
					///</summary>
					/// <remarks>
					/// Offset X vector relative to the parent object in mm's.	
					/// </remarks>
									[DefaultValue(0)]
								[Documentation("Offset X vector relative to the parent object in mm's.")]
								[Model(true)]
								[PropertyStereoType(PropertyType.Primitive)]
		    public double OffsetX
    {
					get
					{
						return _fieldOffsetX;
					}
				}
					/// <summary>
					/// Gets the OffsetY of the NozzleChangerPosition.
					///</summary>
					/// <remarks>
					/// Offset Y vector relative to the parent object in mm's.	
					/// </remarks>
									[DefaultValue(0)]
								[Documentation("Offset Y vector relative to the parent object in mm's.")]
								[Model(true)]
								[PropertyStereoType(PropertyType.Primitive)]
		    public double OffsetY
    {
					get
					{
						return _fieldOffsetY;
					}
				}
					/// <summary>
					/// Gets the OffsetZ of the NozzleChangerPosition.
					///</summary>
					/// <remarks>
					/// Offset Z vector relative to the parent object.  Default: 0.0 mm	
					/// </remarks>
									[DefaultValue(0)]
								[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
								[Model(true)]
								[PropertyStereoType(PropertyType.Primitive)]
		    public double OffsetZ
    {
					get
					{
						return _fieldOffsetZ;
					}
				}
				#endregion
		
		#region Operations
        /// <summary>
        /// The service channel is resolved by its interface name for this object's session. Each
        /// call asks SessionManager again instead of keeping the channel in a field.
        /// </summary>
        private INozzleChangerPosition GetChannel()
        {
            return SessionManager.GetChannel<INozzleChangerPosition>("INozzleChangerPosition", SessionInstance);
        }

        /// <summary>
        /// The proxy handed out through IProxy is the service channel, not this business object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region IObject Members
        /// <summary>
        /// Each obsolete int overload widens its argument to long, which loses no value, and
        /// forwards it to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        public override IObject FindObject(long nOid)
        {
            // returnObject starts as null, so if the search throws, the finally block logs "did
            // not find" after the error entry.
            IObject returnObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // InternalFindObject returns this object when the OID matches its own and
                // otherwise defers to the base hook.
                returnObject = InternalFindObject(nOid);
                return returnObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logging
                if (returnObject != null)
                {
                    Logger.DoLog("NozzleChangerPosition[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChangerPosition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// FindObjectDeep has the same logging and rethrow pattern as FindObject but goes through
        /// the deep-search hook.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logging
                if (returnObject != null)
                {
                    Logger.DoLog("NozzleChangerPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChangerPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block because the finally block reads
            // dictServerObjects.Count. The logged count is the dictionary's total, including
            // entries added before this call.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleChangerPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logging
                Logger.DoLog("NozzleChangerPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is checked for null before delegating, although the internal call adds
            // nothing, since this object has no children.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike FindObject, this lookup has no self-match, because this object is not a server
        /// object. The result depends entirely on OnInternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleChangerPosition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logging
                if (returnObject != null)
                {
                    Logger.DoLog("NozzleChangerPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleChangerPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // If the check throws, the finally block still logs false before the exception
            // propagates.
            bool returnValue = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleChangerPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logging
                Logger.DoLog("NozzleChangerPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
        }
        #endregion

        #region IUndo members
        /// <summary>
        /// Performs an undo operation for the object internal properties
        /// To undo the associations, please override the function OnCustomUndo below.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty in the operation is handled. Its value is passed through
            // OnCustomUndo and written back into the operation, and none of this object's fields
            // are changed here.
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            object value = up.Value;
            value = OnCustomUndo(id, value);
            up.Value = value;
        }
        #endregion

        #region Internal support functions

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// A match on this object's own OID short-circuits the search, so the hook is asked only
        /// for other OIDs.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // If is this object
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// This follows the same self-match pattern as InternalFindObject but uses the deep hook,
        /// which can search further than the shallow one.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // If is this object
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no self-check here, so the base hook alone decides the result for any
                // ID, including this object's own OID.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The method adds nothing to the dictionary, because this object owns no server objects.
        /// The caller's dictionary comes back unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
		}

        /// <summary>
        /// This object has no sub-objects, so the list is left as given.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Self is last \ solo object
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// An OID equal to this object's own counts as referenced. Any other OID is decided by the
        /// base hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // If is this object
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleChangerPosition.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
