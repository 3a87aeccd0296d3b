using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Conveyor extensions are conveyors that are physical extensions of the main track in the
    /// same level.
    /// This means that they are never a transfer conveyor.
    /// </summary>
    /// <remarks>
    /// <PRE>
    ///
    /// Instances of this class are proxies to an underlying server object. When possible, a call to one
    /// of this class's properties or methods is delegated, using WCF, to the appropriate method on the server object.
    /// Direct database access is made from this class only when required.
    ///
    /// </PRE>
    /// </remarks>
	[Serializable]
	public sealed class ConveyorExtension : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Serialization Code

        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // set OID sess is set
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only objects flagged as resource objects are put back into the session cache; other
            // deserialized instances stay uncached. A null session leaves the object detached, and
            // nothing is cached for it.
            if (_session != null && IsResourceObject)
            {
                // This uses the same cache and key as LoadData, so a restored instance replaces
                // whatever entry that OID already had.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // NEVER recursively call deserialize on the parent objects.  Methods like FQPN or GetCopy 
            // need to work on this object only...
            SetParentsAfterDeserialization();
        }

		#endregion

		#region CTOR

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        internal ConveyorExtension()
		{
        }

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        internal ConveyorExtension(Contracts.Data.Business.Objects.ConveyorExtension data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData and before the sub-object cache registration,
            // because the cache registration is keyed on that parent.
            this.SetParent(parent, false, true);
            this.LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        internal ConveyorExtension(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            // With no data this object keeps default field values: SubID 0 and ExtensionLength
            // 0.0.
            this.SetParent(parent, false, true);
			_aid	= aid;
            // It is marked loaded even though no server data was read. A later LoadData therefore
            // returns early only if the object has also become a resource object.
            this.IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        internal ConveyorExtension(Contracts.Data.Business.Objects.ConveyorExtension data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
			// The association ID is assigned after LoadData, so LoadData cannot overwrite it.
			_aid	= aid;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion CTOR

		#region Methods

        /// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without error, and the object keeps its
			// current values.
			Contracts.Data.Business.Objects.ConveyorExtension obj = data as Contracts.Data.Business.Objects.ConveyorExtension;
			if (obj != null)
			{
				this.LoadData(obj);
			}
		}
        
        /// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ConveyorExtension data)
		{
            lock(LockObject)
            {
                Logger.DoLog("Loading ConveyorExtension with OID: {0}", data.OID_Long);

                // A resource object that is already loaded ignores further server data, so a
                // second LoadData call never overwrites its SubID or length. Objects not yet
                // marked as resource objects are always reloaded.
                if(IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false while the fields are copied. If an exception leaves the
                // method partway, the object reads as not loaded.
                IsLoaded = false;
   
                // Get oid from map in session, which maps neg to pos oids if we're in an InsertObjects
                if(data.OID_Long < 0)
                {
                    // A negative OID with no entry in MapOids is kept as it is. The object is then
                    // cached under that negative key, and lookups by the positive OID will not
                    // find it.
                    if(SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before SetAsResourceObject and the cache insert, because
                // both work from OID_Long.
                SetOid(data.OID_Long);

                // Copy data into this object
                _fieldSubID = data.SubID;
                _fieldExtensionLength = data.ExtensionLength;
                // Subclass fields are copied first and the base fields after, inside the same
                // lock, so no reader sees a half-loaded object.
                base.LoadData(data);

                SetAsResourceObject();
                // The object is cached only after its OID has been resolved. Keying it before the
                // mapping step would store it under the temporary negative OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method is not submitted in the Light Edition of the SDK.
        /// </summary>
        public override void Reload()
        {
        }

        #region Properties

        /// <summary>
        /// Gets the sub ID of the conveyor extension.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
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
        /// Gets the length of the conveyor extension.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Length of the conveyor extension")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double ExtensionLength
        {
            get
            {
                return _fieldExtensionLength;
            }
        }

        #endregion Properties

        #region Internal Methods
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        private Contracts.Service.Business.Objects.IConveyorExtension GetChannel()
        {
            // The endpoint name string must match the service contract name the session manager
            // registers. A mismatch fails only when the channel is requested.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IConveyorExtension>("IConveyorExtension", SessionInstance);
        }

        /// <summary>
        /// Returns proxy object. Should be casted to correct type before usage.
        /// Please see the online help for more detailed information and examples.
        /// </summary>
        /// <returns>Returns proxy object. Should be casted to correct type before usage.</returns>

        object IProxy.GetProxy()
        {
            // This returns the raw WCF channel, not this object. Callers cast it to the service
            // contract.
            return this.GetChannel();
        }



        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
			// The widening cast from int to long is lossless, so the int overloads behave exactly
			// like the long ones.
			return FindObject((long)nOid);
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // This starts as null so the finally block can tell "not found" apart from "found". On
            // an exception, the finally block also logs "did not find".
            IObject foundObject = null;

            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting ConveyorExtension[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // The bare throw rethrows with the original stack trace intact after logging.
                throw;
            }
            finally
            {
                if(foundObject != null)
                    Logger.DoLog("ConveyorExtension[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ConveyorExtension[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
			return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting ConveyorExtension[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(foundObject != null)
                    Logger.DoLog("ConveyorExtension[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ConveyorExtension[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before the try block because the finally block reads
            // dictServerObjects.Count and would otherwise fail there.
            if(dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting ConveyorExtension[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                // The internal override adds nothing here, so the count logged is whatever the
                // caller passed in.
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ConveyorExtension[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if(childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
			return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting ConveyorExtension[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(foundObject != null)
                    Logger.DoLog("ConveyorExtension[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ConveyorExtension[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long );
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
			return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool ret = false;

            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting ConveyorExtension[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                ret = InternalIsReferencedInHierarchy(nOid);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ConveyorExtension[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
            }
        }
        /// <summary>
        /// For internal use only!
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is restored. Any further entries in the
            // operation are not touched here.
            UndoProperty undoOperation = operation[0];
            PropertyId propId = undoOperation.Id;
            Object val = undoOperation.Value;

            // Let class handle specific restorations.
            val = OnCustomUndo(propId, val);

            // The possibly adjusted value is written back into the operation entry, where the undo
            // caller reads it.
            undoOperation.Value = val;
        }

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
        {
            try
            {
				{
					// Matching this object's own OID short-circuits the search before the hook is
					// consulted.
					if (OID_Long == nOid)
					{
						return this;
					}
				}

				// When the OID does not match, the result comes entirely from the hook. This class
				// has no children of its own to search.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                {
					if (OID_Long == nOid)
					{
						return this;
					}
				}
				
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
				// Unlike the other lookups, this one has no self-match, because a non-server
				// object is not itself a server object.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary< ServerObjectBase, int> dictServerObjects)
        {

        }
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{

		}
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// For internal use only!
		/// Do not call.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
					// This object counts as referenced when the OID is its own, whatever the hook
					// would report.
					if (OID_Long == nOid)
					{
						return true;
					}
					
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorExtension.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal Methods

		#endregion              

		#region Fields

        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        private Int32 _fieldSubID;
        /// <summary>
        /// For internal use only!
        /// Do not call.
        /// </summary>
        private Double _fieldExtensionLength;
		#endregion
	}

}
