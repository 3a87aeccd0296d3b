/*
 * Client-side proxy for one squeegee process object. It holds front and rear speed (int) and front
 * and rear pressure (double), and forwards each change to a remote service channel that
 * SessionManager supplies on every call. State comes in by three paths: LoadData from a service
 * data object (constructors, Reload, LoadDataFromBase), ProcessUpdateNotification from server
 * packets, and IUndo.Undo from rollback records. Every remote call (creation, Reload, association
 * change, property set) runs under LockObject in the same retry loop. That loop lets
 * ReliableChannelHelper probe the service while the session is marked dead and not initializing;
 * otherwise it calls the channel and marks the service alive. The hierarchy methods wrap Internal*
 * versions with logging and rethrow, and those check this object itself before handing off to On*
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using NSData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using NSBusinessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using NSNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using NSService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked Serializable; after a graph is deserialized, the IDeserializationCallback hook
	/// re-attaches the session, the static cache entry and the parent links.
	/// </summary>
	[Serializable]
	public sealed class SqueegeeProcess : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Local Constructors

        /// <summary>
        /// Goes through the base class's parameterless setup, so SessionInstance is whatever
        /// session the base picks. The server creates the object through the channel's Create, and
        /// the returned data is loaded into this proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SqueegeeProcess(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SqueegeeProcess()
		{
			using (new Log4NetRuntimeContextScope("SqueegeeProcess()"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess()");

				// Counts attempts and is passed by ref to both helpers so they can change it. The
				// loop checks it against MaxNumberOfRetryAttempts before each pass.
				int retryCount = 0;

				// LoadData takes LockObject again on the same thread. C# monitors are reentrant,
				// so the nested lock does not block.
				lock (LockObject)
				{
					// If the loop ends because retryCount reached the limit rather than on the
					// break, the constructor returns normally without having loaded any server
					// data.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is marked dead and not initializing, no channel
							// call is tried on this pass. The helper probes the service instead
							// and the loop goes round again.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Create returns the new object's data. LoadData then copies the
								// four values, maps the OID and registers the object in the
								// session cache.
								LoadData(GetChannel().Create());
								// Reaching here means the channel call succeeded, so the session
								// is flagged alive again for every later caller.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Only communication and socket failures are handed to the helper and
							// lead to another pass of the loop.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception ends the loop at once. It is logged and rethrown
							// with throw, which keeps its original stack trace.
							Logger.DoLog("SqueegeeProcess(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Construction and Initialization

		/// <summary>
		/// Same create-and-load sequence as the obsolete constructor, but against the session given
		/// to the base, so each instance uses its own session's channel and retry settings.
		/// </summary>
		public SqueegeeProcess(Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("SqueegeeProcess(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess()");

				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("SqueegeeProcess(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched elsewhere, so no channel call is made. The parent is set
		/// first, then the data is loaded, then the object is added to the parent's sub-object
		/// cache, so that cache receives an object that is already loaded.
		/// </summary>
		internal SqueegeeProcess(NSBusinessData.SqueegeeProcess data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);

			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Differs from the previous constructor only in the second SetParent argument and in
		/// keeping the association id in _aid, which OnUpdatedAssociation later sends to the server
		/// as an int.
		/// </summary>
		internal SqueegeeProcess(NSBusinessData.SqueegeeProcess data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a server create notification. The fields start at their initializers (speeds
		/// 100, pressures 0), and only properties carried in the attached update packets are
		/// overwritten. For example, an update holding only FrontPressure 5.0 yields speeds
		/// 100/100, FrontPressure 5.0 and RearPressure 0.
		/// </summary>
		internal SqueegeeProcess(IObject parent, NSNotifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.SqueegeeProcess);

			// NotificationUpdate may be null, and then every field keeps its initializer value.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Flagged loaded without LoadData, so LoadData's OID mapping and non-server cache
			// registration don't happen on this path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Object tied to an association id with no server data: all four fields keep their
		/// initializers and it is flagged loaded at once.
		/// </summary>
		internal SqueegeeProcess(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.SqueegeeProcess);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Other Methods

		#region methods for loading (from business data objects, list of business data objects)
		/// <summary>
		/// Dispatch from the base type. The as-cast yields null for data of any other type or for
		/// null input, which is then ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(NSData.BaseClasses.ObjectBase data)
		{
			NSBusinessData.SqueegeeProcess arch_data = data as NSBusinessData.SqueegeeProcess;
			if (arch_data != null)
			{
				LoadData(arch_data);
			}
		}

		/// <summary>
		/// Copies a service data object into this proxy. It takes LockObject itself, so callers
		/// that already hold it re-enter without blocking.
		/// </summary>
		internal void LoadData(NSBusinessData.SqueegeeProcess data)
		{
			lock (LockObject)
			{
				// A resource object that has already loaded is never overwritten, so Reload and
				// later loads leave its values as they are.
				if (IsLoaded && IsResourceObject) return;

				Logger.DoLog(@"Loading SqueegeeProcess with OID: {0}", data.OID_Long);
				// IsLoaded stays false during the whole copy. If anything below throws, it remains
				// false.
				IsLoaded = false;

				// A negative OID with an entry in the session's MapOids is replaced by the mapped
				// id, and the data object itself is changed too. For example, -3 with MapOids[-3]
				// = 4711 becomes 4711; a negative id with no entry is kept as is.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before the cache calls below, which use OID_Long as their key.
				SetOid(data.OID_Long);

				// Load the basedata for this instance
				base.LoadData(data);

				// For objects that are newly created on client, add them to the cache
				// so that users can search for them.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				#region LoadProperties
				// Straight copies with no range check: values outside the RangeValue bounds are
				// kept exactly as delivered.
				_fieldFrontSpeed = data.FrontSpeed;
				_fieldRearSpeed = data.RearSpeed;
				_fieldFrontPressure = data.FrontPressure;
				_fieldRearPressure = data.RearPressure;
				#endregion
				// Resource objects are also put in the static non-server cache. OnDeserialization
				// repeats this registration for deserialized instances.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.SqueegeeProcess);
				// OnLoadDataComplete runs before IsLoaded turns true, so that hook still sees the
				// object as not loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion
		
		/// <summary>
		/// Fetches current state by OID, parent id and server object id under the same retry loop
		/// as creation. Because of LoadData's early return, a resource object that has already
		/// loaded keeps its values.
		/// </summary>
		public override void Reload()
		{
			using(new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess.Reload()");

				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("SqueegeeProcess.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
			
		#region IUndo Interface Method

		/// <summary>
		/// Restores one property from a rollback record and reads only the first entry of the
		/// operation. The value is unboxed with a cast to int for speeds and to double for
		/// pressures, so a box of any other type throws InvalidCastException. Unlike the setters,
		/// it writes only the field, with no server call or transaction.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var prop = operation[0];
			var id = prop.Id;
			var value = prop.Value;

			switch (id)
			{
				case PropertyId.SqueegeeProcess_FrontSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFrontSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var origValue = _fieldFrontSpeed;
					_fieldFrontSpeed = (int)value;
					value = origValue;
					break;
				case PropertyId.SqueegeeProcess_RearSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRearSpeed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var fieldRearSpeed = _fieldRearSpeed;
					_fieldRearSpeed = (int)value;
					value = fieldRearSpeed;
					break;
				case PropertyId.SqueegeeProcess_FrontPressure:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFrontPressure.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var fieldFrontPressure = _fieldFrontPressure;
					_fieldFrontPressure = (double)value;
					value = fieldFrontPressure;
					break;
				case PropertyId.SqueegeeProcess_RearPressure:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRearPressure.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var fieldRearPressure = _fieldRearPressure;
					_fieldRearPressure = (double)value;
					value = fieldRearPressure;
					break;
				// Property ids this class does not own are passed to OnCustomUndo.
				default:
					value = OnCustomUndo(id, value);
					break;
			}
		}

		#endregion /* IUndo Interface Method */

		#region Deserialization Support

		/// <summary>
		/// Runs once the whole graph is deserialized. The session comes from the static
		/// Session.InitializingSessionForDeserialization, so this object binds to whatever that
		/// holds at this moment.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// _session is checked for null before use. A resource object is then re-added to the
			// static non-server cache, as LoadData does.
			if (_session != null && IsResourceObject == true)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored after the session is set, as the last step.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region NavigateAssociationMembers

		/// <summary>
		/// Reports an association change to the server, sending _aid as an int, with the same retry
		/// loop as the other remote calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess.OnUpdatedAssociation()");

				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("SqueegeeProcess.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Requests the channel from SessionManager on every call rather than keeping one, keyed by
		/// the contract name and this object's session.
		/// </summary>
		private NSService.ISqueegeeProcess GetChannel()
		{
			return SessionManager.GetChannel<NSService.ISqueegeeProcess>("ISqueegeeProcess", SessionInstance);
		}
		#endregion /* NavigateAssociationMembers */

		#region ProcessCreate/DeleteSubObject/UpdateNotifications

		/// <summary>
		/// Gives callers the same channel GetChannel yields, requested anew on each call.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Create notifications for sub-objects have no built-in handling in this class and go
		/// straight to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NSNotifications.NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The custom hook's result is returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies packets in list order, so when two packets carry the same property both reach
		/// SetVersionAndUpdate, the later one last. NewValue is unboxed by exact type: speeds must
		/// arrive boxed as int and pressures as double. Otherwise InvalidCastException stops the
		/// remaining packets.
		/// </summary>
		internal override void ProcessUpdateNotification(NSNotifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.SqueegeeProcess_FrontSpeed:
						// The field goes by ref so SetVersionAndUpdate can write it together with
						// the packet version. Unlike the setters, no server call, rollback record
						// or transaction is involved.
						SetVersionAndUpdate(PropertyId.SqueegeeProcess_FrontSpeed, version, ref _fieldFrontSpeed, (int)packet.NewValue);
						break;
					case PropertyId.SqueegeeProcess_RearSpeed:
						SetVersionAndUpdate(PropertyId.SqueegeeProcess_RearSpeed, version, ref _fieldRearSpeed, (int)packet.NewValue);
						break;
					case PropertyId.SqueegeeProcess_FrontPressure:
						SetVersionAndUpdate(PropertyId.SqueegeeProcess_FrontPressure, version, ref _fieldFrontPressure, (double)packet.NewValue);
						break;
					case PropertyId.SqueegeeProcess_RearPressure:
						SetVersionAndUpdate(PropertyId.SqueegeeProcess_RearPressure, version, ref _fieldRearPressure, (double)packet.NewValue);
						break;
					// Packets for properties this class does not own go to
					// OnCustomProcessUpdateNotification.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion /* ProcessCreate/DeleteSubObject/UpdateNotifications */

		#region Hierarchy methods
        /// <summary>
        /// The int overload widens to long, which loses nothing, and otherwise behaves like the
        /// long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Adds only logging around InternalFindObject; exceptions are logged and rethrown. The
        /// finally block also runs when an exception escapes, and obj is still null then, so it
        /// logs the not-found message.
        /// </summary>
        public override IObject FindObject(long nOid)
		{
			IObject obj = null;

			if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
				obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog(@"SqueegeeProcess[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog(@"SqueegeeProcess[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return obj;
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same pattern as FindObject, but with the deep search and a named log context.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject obj = null;

				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess[{1}]:FindObjectDeep({0})", nOid, OID_Long);

				try
				{
					obj = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SqueegeeProcess.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (obj != null)
					{
						Logger.DoLog(@"SqueegeeProcess[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog(@"SqueegeeProcess[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return obj;
			}
		}

        /// <summary>
        /// The argument is checked before anything else, which also keeps the Count read in the
        /// finally block from meeting null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SqueegeeProcess.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog(@"SqueegeeProcess[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Fills the caller's list with this object and whatever the hook adds. A null list throws
		/// before any work.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{

			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logging wrapper over InternalFindServerObject, with the same found/not-found messages as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;

			if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

			try
			{
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog(@"SqueegeeProcess[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog(@"SqueegeeProcess[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return obj;
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// bRet starts false, so when an exception escapes, the finally block logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bRet = false;

				if (Logger.IsDebugEnabled) Logger.DoLog(@"Starting SqueegeeProcess[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

				try
				{
					bRet = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SqueegeeProcess.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog(@"SqueegeeProcess[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
				}

				return bRet;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// An OID equal to this object's own returns this object without consulting the hook. Any
        /// other OID goes to OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same self check as InternalFindObject, then the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// There is no self check, so lookup goes straight to OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// nHierarchyLevel is a by-value copy, so the increment reaches only the hook. Called with
        /// 0, the hook gets 1, and the caller's variable is unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Increment the hierarchy counter.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object is appended before the hook runs, so it comes before anything the hook adds.
		/// There is no duplicate check: the same list passed twice receives it twice.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true at once for this object's own OID; for any other OID the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SqueegeeProcess.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		
		#endregion

		#region Property FrontSpeed

		/// <summary>
		/// Initializer 100 matches DefaultValue. Objects built from notifications or association
		/// ids show it until a packet or load replaces it.
		/// </summary>
		private int _fieldFrontSpeed = 100;

		/// <summary>
		/// The range 2 to 300 is metadata only: the setter does not check it and sends any int to
		/// the server.
		/// </summary>
		[RangeValue(2, 300)]
		[DefaultValue(100)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int FrontSpeed
		{
			get { return _fieldFrontSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int FrontSpeed"))
				{
					// An equal value returns before any TransactionScope opens, so it makes no
					// server call and no rollback entry. On a fresh object, FrontSpeed = 100 does
					// nothing.
					if (_fieldFrontSpeed.Equals(value))
					{
						return;
					}
					// The transaction spans the retry loop. Commit is reached only when the loop
					// ends without an exception, and the scope is disposed in every case.
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// Attempts are spent only through the helpers, which advance
									// retryCount by ref. The loop ends on the break
									// after a successful call, on a rethrown non-communication
									// exception, or when the count reaches
									// MaxNumberOfRetryAttempts.
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// The order matters: the server is written first, then the
										// old value is recorded, then the field changes. If the
										// server call throws, neither the rollback record nor the
										// field is touched.
										GetChannel().set_FrontSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The recorded value is the old int, which matches the int
										// cast IUndo.Undo applies to speeds.
										RollbackManager.Set(_fieldFrontSpeed, PropertyId.SqueegeeProcess_FrontSpeed, this);
										_fieldFrontSpeed = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SqueegeeProcess:int FrontSpeed: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Property RearSpeed

		/// <summary>
		/// Same initializer, default and range as FrontSpeed.
		/// </summary>
		private int _fieldRearSpeed = 100;

		[RangeValue(2, 300)]
		[DefaultValue(100)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RearSpeed
		{
			get { return _fieldRearSpeed; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int RearSpeed"))
				{
					// Same flow as the FrontSpeed setter, but calling set_RearSpeed_Long and
					// recording under SqueegeeProcess_RearSpeed.
					if (_fieldRearSpeed.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										GetChannel().set_RearSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldRearSpeed, PropertyId.SqueegeeProcess_RearSpeed, this);
										_fieldRearSpeed = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SqueegeeProcess:int RearSpeed: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Property FrontPressure

		/// <summary>
		/// No initializer, so the double default of 0 applies, matching DefaultValue(0).
		/// </summary>
		private double _fieldFrontPressure;

		/// <summary>
		/// The range 0 to 20 is metadata here as well; the setter does not enforce it.
		/// </summary>
		[RangeValue(0, 20)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double FrontPressure
		{
			get { return _fieldFrontPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double FrontPressure"))
				{
					// double.Equals treats NaN as equal to NaN, so setting NaN when the field
					// already holds NaN returns early, where == would not.
					if (_fieldFrontPressure.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Same server-then-rollback-then-field order; the old
										// double matches the double cast IUndo.Undo uses for
										// pressures.
										GetChannel().set_FrontPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldFrontPressure, PropertyId.SqueegeeProcess_FrontPressure, this);
										_fieldFrontPressure = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SqueegeeProcess:double FrontPressure: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

		#region Property RearPressure

		/// <summary>
		/// Starts at the double default of 0, like FrontPressure.
		/// </summary>
		private double _fieldRearPressure;

		[RangeValue(0, 20)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double RearPressure
		{
			get { return _fieldRearPressure; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double RearPressure"))
				{
					// Equals on double here too, so NaN to NaN and equal values return early,
					// before any transaction.
					if (_fieldRearPressure.Equals(value))
					{
						return;
					}
					using (var ts = new TransactionScope(SessionInstance))
					{
						var retryCount = 0;
						lock (LockObject)
						{
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									}
									else
									{
										// Server first, then the rollback record under
										// SqueegeeProcess_RearPressure, then the field, as in the
										// other setters.
										GetChannel().set_RearPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldRearPressure, PropertyId.SqueegeeProcess_RearPressure, this);
										_fieldRearPressure = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SqueegeeProcess:double RearPressure: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}
		#endregion

	}
}
