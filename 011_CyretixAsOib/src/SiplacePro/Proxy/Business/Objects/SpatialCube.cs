/*
 * Client-side proxy for a read-only box given by a corner point and a delta vector, kept as a
 * non-server sub-object under a parent IObject. Its six coordinates are copied from a contract
 * object by LoadData, which also maps temporary negative OIDs and registers the cube in the
 * session's static object cache. GetDelta, GetCorner and GetCube skip that cache: each calls the
 * remote ISpatialCube channel inside a TransactionScope, retrying on communication and socket
 * errors. The FindObject family and IsReferencedInHierarchy wrap internal helpers that match the
 * cube's own OID and then defer to the On… hooks, logging the outcome of each search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Properties;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region SpatialCube

	/// <summary>
	/// Read only.  Describes an area that is useful for approximating the working area of IConveyerLane and IStaticAttachableHead derived objects.  A cube has a corner and a delta (instead of a length, width and heigh).
	/// </summary>
	[Serializable]
	public sealed class SpatialCube : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
        /// <summary>
        /// After binary deserialization the cube is attached to the session that is being
        /// initialized for deserialization. It is then re-registered in the static cache, but only
        /// when that session exists and the cube was flagged as a resource object by LoadData.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this);

                // This call is not guarded by the preceding if, so parents are restored whether or
                // not the cache registration happened.
                SetParentsAfterDeserialization();
		}

		#region Non-Server Class Methods
		/// <summary>
		/// Default Constructor required for serialization.
		/// </summary>
		internal SpatialCube()
		{
		}

		/// <summary>
		/// Parent is set before LoadData so the cube is attached before its fields and OID are
		/// filled in. Registration with the parent's sub-object cache comes last, once the OID is
		/// known.
		/// </summary>
		internal SpatialCube(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, false, bCheckForTwoPhaseConstruction: true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// No contract data is loaded here, yet IsLoaded is set to true, so all six coordinate
		/// properties keep their default of 0 until LoadData runs.
		/// </summary>
		internal SpatialCube(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, bCheckForTwoPhaseConstruction: true);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// The association id is assigned after LoadData, so nothing inside LoadData can see it.
		/// </summary>
		internal SpatialCube(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, bCheckForTwoPhaseConstruction: true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region BaseData Overrides

		/// <summary>
		/// Data of any type other than the SpatialCube contract is ignored without error, leaving
		/// the current field values unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube dataRef = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube;
			if (dataRef != null)
			{
				LoadData(dataRef);
			}
		}


		/// <summary>
		/// The whole load runs under LockObject so that concurrent loads cannot interleave the OID
		/// mapping, the field writes and the cache registration.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading SpatialCube with OID: {0}", data.OID);

				// Synchronization check.  Because of cross-references in our loading sequence, it is good to have a check in place so that we do not
				// get stuck having multiple versions of our objects floating out there.  In essence, we have a potential case where some objects get
				// their LoadData called multiple times and this check prevents that from happening why still alowing us to create "cleared" versions
				// for reloading when needed.
				if (IsLoaded && IsResourceObject) return;

				// The object is marked not loaded while its fields are being replaced. IsLoaded
				// only returns to true at the end, after cache registration.
				IsLoaded = false;

				// Process proposed OID
				if (data.OID < 0)
				{ // If the server had to create a temporary OID for this guy...
					// Example: the server sends OID -5 and MapOids holds -5 → 1234, so data.OID
					// becomes 1234 and the cube is cached under 1234. With no entry for -5, the
					// cube keeps -5 and is cached under that temporary id. The mapping is also
					// written back into the caller's contract object.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{ // If we have a mapping for the temporary OID - map it and move on - otherwise, it becomes temporary and will have to be mapped later...
						data.OID = SessionInstance.MapOids[data.OID];

					}
				}

				SetOid(data.OID);
				// Set our data fields
				_fieldDeltaX = data.DeltaX;
				// These values are a snapshot from the last load, and the properties below return
				// them. They are not refreshed by GetDelta, GetCorner or GetCube.
				_fieldDeltaY = data.DeltaY;
				_fieldDeltaZ = data.DeltaZ;
				_fieldCornerX = data.CornerX;
				_fieldCornerY = data.CornerY;
				_fieldCornerZ = data.CornerZ;

				// Keep track of modifications
				base.LoadData(data);

				// Flag this object as a resource object
				SetAsResourceObject();

				// Add the object to the static cache
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);


				// Set our loaded flag
				IsLoaded = true;
			}
		}

		#endregion

		#region Reload

		/// <summary>
		/// Reload does nothing for this type, so the cached coordinates change only through
		/// LoadData or LoadDataFromBase.
		/// </summary>
		public override void Reload()
		{
			
		}
		#endregion


		#region Documentation & properties

		/// <summary>
		/// Holds the X extent copied by LoadData. It stays 0 on an instance built without contract
		/// data.
		/// </summary>
		private double _fieldDeltaX = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  X dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
		[DefaultValue(0)]
		public double DeltaX
		{
			get
			{
				// Returns the cached field without any server call. GetDelta fetches the live
				// value instead.
				return _fieldDeltaX;
			}
		}

		private double _fieldDeltaY = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  Y dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
		[DefaultValue(0)]
		public double DeltaY
		{
			get
			{
				return _fieldDeltaY;
			}
		}

		private double _fieldDeltaZ = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  Z dimension of a vector that traverses the entire ISpatialCube area from the bottom front left corner (origin) to the top back right corner.  Useful for determining if a particular head could reach a particular point.")]
		[DefaultValue(0)]
		public double DeltaZ
		{
			get
			{
				return _fieldDeltaZ;
			}
		}

		/// <summary>
		/// Holds the X coordinate of the corner copied by LoadData.
		/// </summary>
		private double _fieldCornerX = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  Describes the X coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
		[DefaultValue(0)]
		public double CornerX
		{
			get
			{
				// Returns the cached corner value. GetCorner reads the same quantity from the
				// server.
				return _fieldCornerX;
			}
		}

		private double _fieldCornerY = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  Describes the Y coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
		[DefaultValue(0)]
		public double CornerY
		{
			get
			{
				return _fieldCornerY;
			}
		}

		private double _fieldCornerZ = 0;
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Read only.  Describes the Z coordinate of the origin of an ISpatialCube object, a three-dimensional area useful for describing the working area of IConveyerLane or IStaticAttachableHead, relative to a station's origin.")]
		[DefaultValue(0)]
		public double CornerZ
		{
			get
			{
				return _fieldCornerZ;
			}
		}
		#endregion



		#region GetDelta

		public void GetDelta(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				// Results go into locals first, because out parameters passed to the channel call
				// would be partly written if that call throws. The caller's outputs are assigned
				// only after the retry loop ends.
				double pdXRef = 0;
				double pdYRef = 0;
				double pdZRef = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int iAttempts = 0;
					// The loop ends on the first successful call (break), or when
					// HandleCommunicationError or ForceCheckAlive, both of which receive iAttempts
					// by ref, bring the counter up to MaxNumberOfRetryAttempts. If the loop ends
					// without a successful call, the outputs stay 0.
					while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is marked dead and the session is not initializing,
							// this pass only checks liveness and makes no remote call. During
							// initialization the call is tried even when the service is marked
							// dead.
							if (!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
							}
							else
							{
								// The server identifies the cube by its own OID, its ParentId and
								// ServerObjectId, because the cube is not a server object itself.
								GetChannel().GetDelta(OID, ParentId, ServerObjectId, out pdXRef, out pdYRef, out pdZRef);
								// A successful reply marks the service alive again, so the next
								// caller goes straight to the channel call.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Only CommunicationException and SocketException lead to a retry. Any
							// other exception escapes the loop, skips Commit, is logged by the
							// outer catch and is rethrown.
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
					}
					pdX = pdXRef;
					pdY = pdYRef;
					pdZ = pdZRef;
					// Commit runs after the loop whether or not a call succeeded. Only an
					// exception thrown out of the loop prevents it.
					txScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.GetDelta(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region GetCorner

		public void GetCorner(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double pdXRef = 0;
				double pdYRef = 0;
				double pdZRef = 0;
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int iAttempts = 0;
					while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
							}
							else
							{
								// Same retry scheme as GetDelta, but this asks the channel for the
								// corner point.
								GetChannel().GetCorner(OID, ParentId, ServerObjectId, out pdXRef, out pdYRef, out pdZRef);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
					}
					pdX = pdXRef;
					pdY = pdYRef;
					pdZ = pdZRef;
					txScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.GetCorner(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region GetCube

		/// <summary>
		/// Fetches all six values in a single remote call, with the same retry and transaction
		/// pattern as GetDelta. The corner outputs come first and the delta outputs last.
		/// </summary>
		public void GetCube(out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ)
		{
			try
			{
				double pdCornerXRef = 0;
				double pdCornerYRef = 0;
				double pdCornerZRef = 0;
				double pdDeltaXRef = 0;
				double pdDeltaYRef = 0;
				double pdDeltaZRef = 0;
				pdCornerX = 0;
				pdCornerY = 0;
				pdCornerZ = 0;
				pdDeltaX = 0;
				pdDeltaY = 0;
				pdDeltaZ = 0;
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int iAttempts = 0;
					while (iAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttempts);
							}
							else
							{
								GetChannel().GetCube(OID, ParentId, ServerObjectId, out pdCornerXRef, out pdCornerYRef, out pdCornerZRef, out pdDeltaXRef, out pdDeltaYRef, out pdDeltaZRef);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iAttempts, ex, SessionInstance);
						}
					}
					pdCornerX = pdCornerXRef;
					pdCornerY = pdCornerYRef;
					pdCornerZ = pdCornerZRef;
					pdDeltaX = pdDeltaXRef;
					pdDeltaY = pdDeltaYRef;
					pdDeltaZ = pdDeltaZRef;
					txScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.GetCube(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Returns the ISpatialCube channel for this particular class.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpatialCube GetChannel()
		{
			// The channel is looked up by the service name "ISpatialCube" for this cube's session
			// on every call. No channel reference is kept on the instance.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpatialCube>("ISpatialCube", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the same remote channel that GetDelta, GetCorner and GetCube use.
			return GetChannel();
		}

		/// <summary>
		/// Looks for the IObjects object with the matching OID...
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject target = null;
			if (Logger.IsDebugEnabled)
			{
				// Only the start message is limited to debug logging. The result message in the
				// finally block is written at every log level.
				Logger.DoLog("Starting SpatialCube[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				// The search result comes from InternalFindObject: the cube itself on an OID
				// match, otherwise whatever OnInternalFindObject returns, which may be null.
				target = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (target != null)
				{
					Logger.DoLog("SpatialCube[{2}].FindObject({0}) found object type: {1}", nOid, target.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SpatialCube[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return target;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			IObject target = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SpatialCube[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				// InternalFindObjectDeep also tests the cube's own OID before passing the search
				// to OnInternalFindObjectDeep.
				target = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (target != null)
				{
					Logger.DoLog("SpatialCube[{2}].FindObjectDeep({0}) found object type: {1}", nOid, target.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SpatialCube[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return target;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Null is rejected up front because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SpatialCube[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				// InternalGetChildServerObjects adds nothing, so the count logged below is the
				// caller's existing count.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("SpatialCube[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				// InternalGetChildSubObjects is empty, so the list comes back unchanged.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			IObject target = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SpatialCube[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				// Unlike the OID searches, this one never matches the cube itself, because the
				// cube has no server object id of its own to compare. The result is whatever
				// OnInternalFindServerObject returns.
				target = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (target != null)
				{
					Logger.DoLog("SpatialCube[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, target.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SpatialCube[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return target;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResults = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SpatialCube[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				// The result is true when nOid is the cube's own OID. Otherwise it is whatever
				// OnInternalIsReferencedInHierarchy returns.
				bResults = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("SpatialCube[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResults, OID);
			}
			return bResults;
		}

		
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read. Any further entries in the
			// UndoOperation are not handled here.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object newValue = property.Value;
			// The switch has only a default branch, because the cube has no writable properties of
			// its own. Every property id goes to OnCustomUndo, and its return value is written
			// back into the operation.
			switch (propertyId)
			{
			default:
				newValue = OnCustomUndo(propertyId, newValue);
				break;
			}
			property.Value = newValue;
		}


		#region FindObjectInternal methods


		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// The own-OID check comes before the hook, so a search for the cube's id never
				// reaches OnInternalFindObject.
				if (OID == nOid)
				{
					return this;
				}
				IObject target = null;
				target = OnInternalFindObject(nOid);
				return target;
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject target = null;
				if (OID == nOid)
				{
					return this;
				}
				target = OnInternalFindObjectDeep(nOid);
				return target;
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			try
			{
				IObject target = null;
				// The search goes straight to the hook, with no check against the cube's own id.
				target = OnInternalFindServerObject(nServerObjectId);
				return target;
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The cube has no child server objects, so the dictionary is left untouched.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// The cube has no sub-objects, so nothing is appended to the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// A match on the cube's own OID counts as a reference. Otherwise the answer comes
				// from the hook.
				if (OID == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SpatialCube.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
	#endregion
}
