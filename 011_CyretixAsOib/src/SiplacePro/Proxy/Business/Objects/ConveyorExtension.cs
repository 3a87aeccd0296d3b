using System;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Backend;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ServiceObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

// Attributes ----------------------------------------------------
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// ConveyorExtension class container all child object.
	/// </summary>
	[Serializable]
	public sealed class ConveyorExtension : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{

		#region Deserialization

		/// <summary>
		/// Runs after the whole graph is deserialized. The session comes from the one being
		/// deserialized into, so this must run before the cache registration and parent links that
		/// use it.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go back into the session's static cache, as LoadData does.
			// Without a session the object stays uncached but its parents are still restored.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region [Fields]

		private int _fieldSubID = default(int);
		private double _fieldExtensionLength = 0;

		#endregion

		#region Constructors


		internal ConveyorExtension()
		{
		}

		internal ConveyorExtension(DataObjects.ConveyorExtension data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data); // Load Basic Attributes + AId	
			AddToServerObjectSubObjectCache(parent);

		}
		// Constructor used by extensions to skipping Loading of data 
		internal ConveyorExtension(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			// Do not Load Data here as it should be used as an itnerface to 
			// create an placeholder object for client side manipultion;
			_aid = aid;
			// Marked loaded without any data being read, so SubID and ExtensionLength keep their
			// defaults of 0.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		// Constructor where you need load data as well as Assocation Id
		internal ConveyorExtension(DataObjects.ConveyorExtension data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data); // Load Basic Attributes
			// Set after LoadData, so the passed id is what remains whatever LoadData left in _aid.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		//===========================================================

		internal override void LoadDataFromBase(DataBaseClasses.ObjectBase data)
		{
            // Data of any other type is silently ignored and leaves the fields unchanged.
            DataObjects.ConveyorExtension derived = data as DataObjects.ConveyorExtension;
			if (derived != null)
				LoadData(derived);
		}



		//======================================================

		internal void LoadData(DataObjects.ConveyorExtension data)
		{
			lock (LockObject)
			{

				Logger.DoLog("Loading ConveyorExtension with OID: {0}", data.OID);
				// An object that is already loaded and marked as a resource is never overwritten,
				// so a second LoadData call with newer data is ignored.
				if (IsLoaded && IsResourceObject)
					return;

				// Stays false while fields are being replaced, and is set true again only at the
				// end.
				IsLoaded = false;

				// Add mapping for local objects.
				if (data.OID < 0)
				{
					// A negative OID is a local id. If the session already maps it to another id,
					// the incoming data object is changed to that id before use. Unmapped negative
					// ids are kept as they are.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}


				// The OID is set before base.LoadData and the cache insert, since both may rely on
				// it.
				SetOid(data.OID);
				_fieldSubID = data.SubID;
				_fieldExtensionLength = data.ExtensionLength;

				// . . .  Inherited Attributes as well as Associations . . .
				base.LoadData(data);

				// This must come before the cache insert, and before IsLoaded is set, so that
				// later LoadData calls return early.
				SetAsResourceObject();
				// . . . update object list . . .
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

				// ... Finalize ...
				IsLoaded = true;
			}

		}




		#endregion

		#region Public Interface

		// Interface for External instance of Objecty
		public override void Reload()
		{

		}

		[Model(true), Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[DefaultValue(default(int))]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SubID
		{
			get { return _fieldSubID; }
		}
		[Model(true), Documentation("Length of the conveyor extension")]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ExtensionLength
		{
			get { return _fieldExtensionLength; }
		}
		#endregion

		#region Service Related


		/// <summary>
		/// Get the proxy for the WCF service to call methods of the service directly.
		/// </summary>
		/// <returns>Proxy for WCF service.</returns>
		private ServiceObjects.IConveyorExtension GetChannel()
		{
			// A new channel lookup happens on each call. Nothing is cached in this object.
			return SessionManager.GetChannel<ServiceObjects.IConveyorExtension>("IConveyorExtension", SessionInstance);
		}

		/// <summary>
		/// Get the WCF service proxy object.
		/// </summary>
		/// <returns>WCF proxy object</returns>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}


		#endregion

		#region Common object's methods
		// Common object's methods

		/// <summary>
		/// Find object based on OID. Start from this level and search down the hierarchy.
		/// Objects on same level in hierarchy are not included.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObject(int nOid)
		{
			#region Debug Log
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorExtension[{1}]:FindObject({0})", nOid, OID);
			}
			#endregion

			IObject objFound = null;
			try
			{
				objFound = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				#region Debug Log
				if (objFound != null)
				{
					Logger.DoLog("ConveyorExtension[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorExtension[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
				#endregion

			}

			return objFound;
		}



		/// <summary>
		/// Find object based on OID. This means search from this level and further down in
		/// hierarchy and as well as search entire hierarchy above this level and all objects below (siblings).
		/// </summary>
		/// <param name="nOid"></param>
		public override IObject FindObjectDeep(int nOid)
		{
			#region Debug Log
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorExtension[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			#endregion

			IObject objFound = null;
			try
			{
				objFound = InternalFindObjectDeep(nOid);

			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				#region Debug Log
				if (objFound != null)
				{
					Logger.DoLog("ConveyorExtension[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorExtension[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
				#endregion
			}
			return objFound;
		}



		/// <summary>
		/// Build Dictionary of Server Objects on this level and below.
		/// </summary>
		/// <param name="dictServerObjects"></param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, so the finally block's Count never runs on a null
			// dictionary.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			#region Debug Log
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorExtension[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			#endregion

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ConveyorExtension[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}


		/// <summary>
		/// Build Dictionary on this level and below.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}




		/// <summary>
		/// Find object Business based on OID.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objFound = null;

			#region Debug Log
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorExtension[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			#endregion

			try
			{
				objFound = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				#region Debug Log
				if (objFound != null)
				{
					Logger.DoLog("ConveyorExtension[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorExtension[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
				#endregion
			}
			return objFound;
		}


		/// <summary>
		/// Check whether the specified object is in current object hierarchy.
		/// </summary>
		/// <param name="nOid"></param>
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
			Boolean bResult = false;

			#region Debug Log
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorExtension[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			#endregion

			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);

			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				#region Debug Log
				Logger.DoLog("ConveyorExtension[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
				#endregion
			}
			return bResult;
		}// End of public override Boolean IsReferencedInHierarchy( int nOid ) {

		#endregion

		#region IUndo Members

		/// <summary>
		/// Called through the IUndo interface only.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled. Both public properties are
			// read-only, so the undo is left entirely to OnCustomUndo.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			Object value = undoProperty.Value;

			value = OnCustomUndo(propertyId, value);

			// The value returned by the hook is written back into the operation's entry.
			undoProperty.Value = value;
		}

		#endregion

		#region Custom code

		#region Atomic Method Implementations 

		#region InternalFindObject 
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// A match on this object's own OID returns at once, without calling the hook.
				if (OID == nOid)
				{
					return this;
				}
				IObject returnObj = null;


				returnObj = OnInternalFindObject(nOid);


				return returnObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep 
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject result = null;
				if (OID == nOid)
				{
					return this;
				}

				result = OnInternalFindObjectDeep(nOid);

				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject 
		/// <summary>
		/// Unlike the other lookups, this does not compare its own OID, because this object is not
		/// a server object. Only the hook can produce a match.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{

			try
			{

				IObject result = null;

				result = OnInternalFindServerObject(nServerObjectId);


				return result;



			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorExtension.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}



		}
		#endregion

		#region InternalGetChildServerObjects 
		/// <summary>
		/// Adds nothing, so the count logged by the caller is just the entries already in the
		/// dictionary.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}
		#endregion

		#region InternalGetChildSubObjects 
		/// <summary>
		/// Adds nothing to the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}
		#endregion

		#region InternalIsReferencedInHierarchy 
		/// <summary>
		/// An OID equal to this object's own id counts as referenced.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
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
				Logger.DoLog("ConveyorExtension.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#endregion
		#endregion
	}// End of public sealed class ConveyorExtension : NonServerObjectBase     {
}// End of namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
