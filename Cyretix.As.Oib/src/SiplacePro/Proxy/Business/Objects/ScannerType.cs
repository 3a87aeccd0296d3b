/*
 * Client-side proxy for one scanner-type record held by a remote service, exposing three read-only
 * settings. Instances are filled by LoadData from a data contract fetched over an IScannerType
 * channel, either one by OID or path, or many at once through LoadObjects. Each fetch retries on
 * communication and socket errors until the session's retry limit is reached. Each loaded object
 * is registered in the session's object cache. The find and hierarchy methods match only this
 * object's own OID or hand off to base-class hooks, because the child-collection methods add
 * nothing.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	
	/// <summary>
	/// Proxy class for patter "ScannerType".
	/// </summary>
	[Serializable()]
	public sealed class ScannerType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region IDeserialization
		#pragma warning disable 1591
		
		/// <summary>
		/// Runs after the runtime has rebuilt the object from a serialized stream, so the session
		/// reference and cache registration that serialization does not carry are restored here.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be attached first, because the cache registration below reads
			// _session and would otherwise be skipped.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static-object cache; a deserialized object that is
			// not a resource object stays out of the cache.
			if (this._session != null && this.IsResourceObject)
				this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
			// Parent links are rebuilt last, once the object is attached to its session.
			this.SetParentsAfterDeserialization();
		}
		
		#pragma warning restore 1591
		#endregion
		#region Fields
		
		/// <summary>
		/// Field for bool property VerificationDataRequired.
		/// </summary>
		private bool _fieldVerificationDataRequired;
		
		/// <summary>
		/// Field for int property MaxBarcodesPerComponents.
		/// <value>Default value is 6.</value>
		/// </summary>
		private int _fieldMaxBarcodesPerComponents = 6;
		
		/// <summary>
		/// Field for int property MaxBarcodesLength.
		/// <value>Default value is 40.</value>
		/// </summary>
		private int _fieldMaxBarcodesLength = 40;
		
		#pragma warning restore 1591
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public ScannerType()
		{
			// A directly constructed instance has no session and no service data, yet counts as
			// loaded with the field defaults: false, 6 and 40.
			IsLoaded = true;
		}
		
		/// <summary>
		/// (internal) loads object with specified oid on construction
		/// </summary>
		internal ScannerType(long nOid, Session session) : base(session)
		{
			// Fetches synchronously from the service while constructing; the session comes from
			// the base constructor, which Load needs for its channel and retry limit.
			Load(nOid);
		}
		
		/// <summary>
		/// (internal) loads object with specified name path on construction
		/// </summary>
		internal ScannerType(string strPath, Session session) : base(session)
		{
			// Same as the OID constructor, but the object is looked up by its name path.
			Load(strPath);
		}
		
		/// <summary>
		/// (internal) constructor loading data from specified data object
		/// </summary>
		internal ScannerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType data, Session session) : base(session)
		{
			// Fills the proxy from data already received, with no service call.
			LoadData(data);
		}
		
		/// <summary>
		/// (internal) constructor loading data from specified data object
		/// </summary>
		internal ScannerType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The cast throws InvalidCastException if the base-typed data is not the scanner-type
			// contract.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType)data);
		}
		
		#endregion
		#region Service calls
		
		/// <summary>
		/// (internal) Service call to load multiple objects by OIDs.
		/// </summary>
		internal static Dictionary<long, Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			// Capacity is the requested count. The result holds cached objects and newly built
			// ones, keyed by OID.
			Dictionary<long, Proxy.Architecture.BaseClasses.NamedObjectBase> result = new Dictionary<long, Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
			// Stays null if every retry fails, so the service result is optional further down.
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType> dataGroup = null;
			int retryAttempts = 0;
			
			#region return cached versions of loaded objects
			// Cached objects are reused so the service is asked only for the rest; a cached object
			// of another type fails the 'as' cast and is treated as not cached.
			foreach (long oid in idsOfObjects)
			{
				ScannerType cachedObject = session.ObjectCache.GetServerObject(oid) as ScannerType;
				if (cachedObject == null)
					continue;
				
				result.Add(oid, cachedObject);
			}
			
			// This mutates the caller's list: with ids [5, 7, 9] and 7 cached, the result gets {7}
			// and the caller's list becomes [5, 9].
			foreach (KeyValuePair<long, Proxy.Architecture.BaseClasses.NamedObjectBase> kvp in result)
				idsOfObjects.Remove(kvp.Key);
			
			// When everything came from the cache, no channel is opened at all.
			if (idsOfObjects.Count == 0)
				return result;
			#endregion
			
			// retryAttempts is passed by reference to the helpers, and the loop ends only on break
			// or once the counter reaches MaxNumberOfRetryAttempts. If the limit is hit, dataGroup
			// stays null and only cached objects are returned.
			while (retryAttempts < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked dead outside initialization, this attempt is
					// spent on a liveness check instead of the real call.
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
					}
					else
					{
						// One batched call for all uncached OIDs. Success marks the service alive
						// again, so later calls skip the liveness check.
						dataGroup = SessionManager.GetChannel<IScannerType>("IScannerType", session).LoadMultiple(idsOfObjects);
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException exception)
				{
					// Communication and socket failures are handed to the helper with the counter,
					// and the loop tries again; any other exception is logged and rethrown at
					// once.
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, session);
				}
				catch (SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, session);
				}
				catch (Exception e)
				{
					Logger.DoLog("ScannerType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			} // while
			
			// Entries whose data is null are dropped, so the result can hold fewer keys than were
			// asked for. Each new proxy registers itself in the cache through LoadData.
			if (dataGroup != null)
				foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType> kvp in dataGroup)
					if ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)kvp.Value != null)
					{
						// Uses the data-contract constructor, which calls LoadData with no further
						// service call.
						ScannerType newObject = new ScannerType(kvp.Value, session);
						result.Add(kvp.Key, newObject);
					}
			
			return result;
		}
		
		/// <summary>
		/// (private) Service call to load the object by the OID.
		/// </summary>
		private void Load(long nOid)
		{
			// The whole retry loop runs under the object's lock, so a concurrent LoadData or
			// Reload on this instance waits until the fetch ends.
			int retryAttempts = 0;
			
			lock (LockObject)
			{
				// If every attempt fails with a communication or socket error, the method returns
				// without loading anything and leaves the fields as they were.
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The service result goes straight into LoadData. Returning here is
							// the only successful exit from the loop.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ScannerType.Load(long nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			} // lock
		}
		
		/// <summary>
		/// (private) Service call to load the object by the name path.
		/// </summary>
		private void Load(string strPath)
		{
			int retryAttempts = 0;
			
			lock (LockObject)
			{
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Unlike the OID variant, there is no liveness check: each attempt calls
						// the service directly, even when the session has marked it as not alive.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ScannerType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			} // lock
		}
		
		/// <summary>
		/// loads the data (data object received from service).
		/// </summary>
		#pragma warning disable 1591
		
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is silently ignored, because the 'as' cast yields
			// null.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType dataCasted = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType;
			
			if (dataCasted != null)
				LoadData(dataCasted);
		}
		#pragma warning restore 1591
		
		/// <summary>
		/// (internal) loads the data (data object received from service).
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType data)
		{
			// Taking the same lock as Load and Reload keeps a half-filled object from being read
			// by another thread during those calls.
			lock (LockObject)
			{
				Logger.DoLog("Loading ScannerType with OID: {0}", data.OID_Long);
				// An object already loaded and marked as a resource object is not overwritten, so
				// a repeated load, including one from Reload, leaves the fields unchanged.
				if (IsLoaded && IsResourceObject)
					return;
				// IsLoaded stays false until the end, so if anything below throws, the object
				// remains marked as not loaded.
				IsLoaded = false;
				
				// A negative OID found in the session's map is replaced by the mapped value before
				// it is used. For example, data OID -3 with MapOids[-3] = 1042 becomes 1042, and
				// the data contract itself is rewritten.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				SetOid(data.OID_Long);
				
				// Base data is loaded after the OID is fixed, so the base state sees the final
				// OID.
				base.LoadData(data);
				
				this._fieldVerificationDataRequired = data.VerificationDataRequired;
				
				this._fieldMaxBarcodesPerComponents = data.MaxBarcodesPerComponents;
				
				this._fieldMaxBarcodesLength = data.MaxBarcodesLength;
				
				// Marking the object as a resource here is what makes the early return above apply
				// to every later LoadData call.
				SetAsResourceObject();
				
				// Cached under the final OID, so LoadObjects and other lookups can find it by that
				// key.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				
				UpdateObjectType(ObjectType.ScannerType);
				
				// The hook runs before IsLoaded is set to true, so it still sees the object as not
				// loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			} // lock
		}
		/// <summary>
		/// Reloads current object from server.
		/// </summary>
		public override void Reload()
		{
			// Follows the same retry pattern as Load(long), but it re-fetches by the object's
			// current OID_Long.
			int retryAttempts = 0;
			lock (LockObject)
			{
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType data = GetChannel().LoadNi_Long(this.OID_Long);
							// Goes through LoadData, so its early return for loaded resource
							// objects also applies to reloads.
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("ScannerType.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				} // while
			} // lock
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// When working with a barcode scanner for traceability purposes, this flag indicates whether barcode information should to be downloaded from SIPLACE Pro to placement machines in the line. Default: False
		/// <value>std prop.</value>
		/// </summary>
		[Documentation("When working with a barcode scanner for traceability purposes, this flag indicates whether barcode information should to be downloaded from SIPLACE Pro to placement machines in the line. Default: False")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool VerificationDataRequired
		{
			// Read-only; the value is set only from service data in LoadData.
			get { return _fieldVerificationDataRequired; }
		}
		
		/// <summary>
		/// Maximum count of barcodes per component this scanner type can handle.
		/// <value>std prop.</value>
		/// </summary>
		[Documentation("Maximum count of barcodes per component this scanner type can handle.")]
		[Model(true)]
		[RangeValue(1, 100)]
		[DefaultValue(6)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MaxBarcodesPerComponents
		{
			// The RangeValue attribute is metadata only. No code here checks the range, and
			// LoadData stores whatever the service sends.
			get { return _fieldMaxBarcodesPerComponents; }
		}
		
		/// <summary>
		/// Maximum length of a barcode this scanner type can handle.
		/// <value>std prop.</value>
		/// </summary>
		[Documentation("Maximum length of a barcode this scanner type can handle.")]
		[Model(true)]
		[RangeValue(1, 100)]
		[DefaultValue(40)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MaxBarcodesLength
		{
			// Like MaxBarcodesPerComponents, this keeps the default 40 until LoadData overwrites
			// it, with no range check here.
			get { return _fieldMaxBarcodesLength; }
		}
		
		#pragma warning restore 1591
		#endregion
		
		#region Type Specific
		
		#pragma warning disable 1591
		
		/// <summary>
		/// A channel is requested from SessionManager on each call, with the session taken from
		/// this instance.
		/// </summary>
		private IScannerType GetChannel()
		{
			return (SessionManager.GetChannel<IScannerType>("IScannerType", this.SessionInstance));
		}
		#pragma warning restore 1591
		
		#endregion
		
		#region IProxy
		
		/// <summary>
		/// Gives callers the raw service channel for this type.
		/// </summary>
		object IProxy.GetProxy()
		{
			return (this.GetChannel());
		}
		
		#endregion
		#region FindObject
		
		/// <summary>
		/// Finds object with given OID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long, so all int overloads lead to the same lookup.
			return FindObject((long)nOid);
		}
	
		/// <summary>
		/// Finds object with given OID.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
			// The start message is built only when debug logging is on; the result message in the
			// finally block is always logged.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			try
			{
				obj = this.InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws; obj is then still
				// null, and "did not find" is logged next to the error.
				if (obj!=null)
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
			}
			return (obj);
		}
		#endregion
		#region FindObjectDeep
		
		/// Finds object with given OID. The object is found even if infrastructure is purged.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Widens to long and follows the same path as the long overload.
			return FindObjectDeep((long)nOid);
		}
	
		/// Finds object with given OID. The object is found even if infrastructure is purged.
		public override IObject FindObjectDeep(long nOid)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			try
			{
				// Unlike FindObject, this goes through the deep variant, which calls
				// OnInternalFindObjectDeep instead of InternalFindSubObject.
				obj = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obj != null)
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
			}
			return (obj);
		}
		#endregion
		#region GetChildServerObjects
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check sits before the try block, because the finally block reads
			// dictServerObjects.Count and would fail on a null argument.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller added
				// before this call. InternalGetChildServerObjects adds none.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		
		#endregion
		#region GetChildSubObjects
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejects null before delegating. InternalGetChildSubObjects adds nothing to the list.
			if (childObjects == null)
				throw new ArgumentNullException ("childObjects");
			
			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		#region FindServerObject
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Widens to long and calls the long overload.
			return FindServerObject((long)nServerObjectId);
		}
	
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			try
			{
				// Matches this object's own OID or defers to OnInternalFindServerObject.
				obj = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obj!=null)
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, ToString());
				else
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
			}
			return (obj);
		}
		#endregion
		#region IsReferencedInHierarchy
		
		/// <param name="nOid">Oid of object to be checked.</param>
		/// <returns>True if object is referenced somewhere in hierarchy; otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
	
		/// <param name="nOid">Oid of object to be checked.</param>
		/// <returns>True if object is referenced somewhere in hierarchy; otherwise false</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Stays false if the internal check throws, so the finally block logs false before the
			// exception goes on.
			bool bRet = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			try
			{
				bRet = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logged on every exit, whatever the debug level.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString());
			}
			return (bRet);
		}
		#endregion
		
		#region IUndo
		
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read.
			UndoProperty up = operation[0];
			PropertyId id = up.Id;
			object value = up.Value;
			
			// The hook may replace the value; the result is written back into the undo record and
			// not into this object's fields.
			value = OnCustomUndo(id, value);
	
			up.Value = value;
		}
		
		#endregion
		#region Find
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
			
		/// <summary>
		/// Matching its own OID returns this object. Any other OID is passed to
		/// InternalFindSubObject, and exceptions are logged and rethrown.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				//find self
				if (OID_Long == nOid)
					return (this);
				
				//find sub objects
				return (InternalFindSubObject(nOid));
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
	
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				//find self
				if (OID_Long == nOid)
					return (this);
				
				// Handled entirely by the base-class hook.
				return (OnInternalFindObjectDeep(nOid));
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	
		#region GetServerObject
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
	
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				//find self
				if (OID_Long == nServerObjectId)
					return (this);
				
				// A non-matching id goes to the base-class hook.
				return (OnInternalFindServerObject(nServerObjectId));
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		
		#region GetChildServerObjects
		
		/// <summary>
		/// Adds no entries; the public GetChildServerObjects therefore leaves the dictionary as
		/// passed in.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}
		
		#endregion
		#region GetChildSubObjects
		
		/// <summary>
		/// Adds nothing to the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}
		
		#endregion
		
		#region IsReferencedInHierarchy
		
		/// <param name="nOid">Oid of object to be checked.</param>
		/// <returns>True if object is referenced somewhere in hierarchy; otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens to long and calls the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <param name="nOid">Oid of object to be checked.</param>
		/// <returns>True if object is referenced somewhere in hierarchy; otherwise false</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				//find self
				if (OID_Long == nOid)
					return (true);
				
				// Its own OID counts as referenced and returns true without calling the hook; any
				// other OID is decided by OnInternalIsReferencedInHierarchy.
				return (OnInternalIsReferencedInHierarchy(nOid));
			}
			catch (Exception e)
			{
				Logger.DoLog("ScannerType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}
