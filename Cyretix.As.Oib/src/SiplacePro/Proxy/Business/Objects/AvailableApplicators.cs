/*
 * A client-side proxy for an object that holds two boolean flags, ProFlowClassic and ProFlowATx,
 * whose values live on a remote service reached through a per-session channel. The public
 * constructors ask the service to create the data, and Reload fetches it again. The internal
 * constructors take data or a create notification that has already arrived. Fetched data passes
 * through LoadData, which fixes the OID, fills the flags and registers the object in the session's
 * object cache. Each service call here runs in the same retry loop under LockObject, and each
 * setter wraps its call in a TransactionScope and records the old value so that Undo can swap it
 * back.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using System.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Implements IDeserializationCallback so that a deserialized instance binds to a session and
	/// registers itself in the cache again.
	/// </summary>
	[Serializable]
	public sealed class AvailableApplicators : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Local copy of the ProFlowClassic flag. It is written by LoadData, by the setter after
		/// the service call succeeds, by update notifications and by Undo.
		/// </summary>
		bool _fieldProFlowClassic;
		/// <summary>
		/// Local copy of the ProFlowATx flag, kept by the same writers as _fieldProFlowClassic.
		/// </summary>
		bool _fieldProFlowATx;

		#endregion

		#region Interfaces Implementation

		/// <summary>
		/// Runs after the object graph is deserialized. The order matters: the session must be set
		/// before the cache registration and before the parent links are restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Registration is skipped when no session was set, and it is done only for resource
			// objects, as in LoadData.
			if ((_session != null) && (IsResourceObject))
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructor

		///<summary>
		///This constructor only works when connecting to one SPI adapter. Please use
		///AvailableApplicators(ProxyArch.Session session) if you are connecting to more than one adapter.
		///</summary> 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AvailableApplicators(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AvailableApplicators()
		{
			// Uses the session the base class provides by default. The retry logic is the same as
			// in the session constructor below.
			using (new Log4NetRuntimeContextScope("AvailableApplicators()"))
			{
                if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AvailableApplicators()");
				}

				// Counts the attempts used. It is passed by ref to the helper methods, which may
				// raise it. If it reaches MaxNumberOfRetryAttempts without an exception, the loop
				// just ends and the constructor returns with no data loaded.
				int attempts = 0;
				// LoadData locks the same object again. C# lock is reentrant on the same thread,
				// so this nested call does not deadlock.
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The call is made when the service is marked alive or the session is
							// still initializing. Only a dead service outside initialization
							// triggers a forced check first.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The check gets attempts by ref, so a failed check can use up a
								// retry.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								// Create returns the data of a new object. LoadData then applies
								// its OID and flag values to this instance.
								ContractsData.Business.Objects.AvailableApplicators data = GetChannel().Create();
								LoadData(data);
								// After a success the service is marked alive, so later calls skip
								// the forced check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// Communication and socket errors are retried. The helper decides how
							// far attempts moves on, and this controls how many more passes the
							// loop makes.
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (Exception exc)
						{
							// Any other exception stops the loop at once. `throw;` rethrows it
							// with its original stack trace.
							Logger.DoLog("AvailableApplicators(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}

					}
				}
			}
		}

		///<param name="session">
		///Type: <see cref="Architecture::Session"/> session
		///The session object used to connect to the SiplcacePro WCF server.
		///</param>
		public AvailableApplicators(ProxyArch.Objects.Session session)
		: base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but the base class
			// gets the given session first.
			using (new Log4NetRuntimeContextScope("AvailableApplicators(ProxyArch.Session session)"))
			{
                if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AvailableApplicators()");
				}

				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ContractsData.Business.Objects.AvailableApplicators data = GetChannel().Create();
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}

						catch (Exception exc)
						{
							Logger.DoLog("AvailableApplicators(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
			}
		}

		#endregion

		#region Internal Constructors

		/// <summary>
		/// Builds the object from data that was already received for a parent. Unlike the other
		/// internal constructors, this one passes true as the second argument of SetParent. The
		/// parent is set before LoadData runs, and the object is added to the parent's sub-object
		/// cache afterwards.
		/// </summary>
		internal AvailableApplicators(Contracts.Data.Business.Objects.AvailableApplicators data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, true, true);

			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the constructor above, but it also keeps the association id.
		/// OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal AvailableApplicators(Contracts.Data.Business.Objects.AvailableApplicators data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);

			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification, without calling LoadData. Both flags keep
		/// the bool default false unless the embedded update notification carries packets for them.
		/// </summary>
		internal AvailableApplicators(ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
		: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.AvailableApplicators);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

            // Set directly because no LoadData call has marked the object as loaded.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Builds an object from a parent and an association id only. Both flags stay false, yet
		/// the object is marked as loaded.
		/// </summary>
		internal AvailableApplicators(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.AvailableApplicators);

			_aid = aid;

			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Internal LoadData

		/// <summary>
		/// Accepts the general base data type. Data of any other concrete type turns into null
		/// through `as` and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.AvailableApplicators dataItem = data as Contracts.Data.Business.Objects.AvailableApplicators;
			if (dataItem != null)
			{
				LoadData(dataItem);
			}
		}

		/// <summary>
		/// Copies a data contract into this instance under LockObject. It is the common path for
		/// the create constructors, Reload and the internal constructors that take data.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.AvailableApplicators data)
		{
			lock (LockObject)
			{
                // A resource object loads once. Later calls return before any field changes, so
                // Reload does not refresh an already loaded resource object.
                if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}

				Logger.DoLog("Loading AvailableApplicators with OID: {0}", data.OID_Long);
				// IsLoaded stays false while loading. If a step below throws, the object remains
				// marked as not loaded.
				IsLoaded = false;
				// A negative OID that the session has mapped is replaced in the data object
				// itself. For example, with MapOids[-5] = 1234, data with OID -5 leaves the object
				// with OID 1234.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
			    {
			      data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			    }
				SetOid(data.OID_Long);
				
				base.LoadData(data);				
				// Every load registers the object in the newly-created cache. Resource objects are
				// also added to the static cache below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
	   			_fieldProFlowClassic = data.ProFlowClassic;
	   			_fieldProFlowATx = data.ProFlowATx;

				if (IsResourceObject)
					{
						SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
					}
				
				UpdateObjectType(ObjectType.AvailableApplicators);
			
				// The hook runs after the flags and object type are set, and before IsLoaded
				// becomes true again.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#endregion

		#region Public ReLoad

		///<summary>
		///Reloads the object 
		///</summary> 
		public override void Reload()
		{
			// Fetches the current data from the service by OID, parent id and server object id,
			// and applies it through LoadData in the same retry loop as the constructors.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			    if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AvailableApplicators.Reload()");
				}

				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								// The three ids identify this object to the service. The data it
								// returns goes through LoadData, including the early return for
								// loaded resource objects.
								ContractsData.Business.Objects.AvailableApplicators data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("AvailableApplicators.Reload(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}

					}
				}
			}
		}

		#endregion

		#region Public Property Getter & Setter
		
		[ProxyArch.Attributes.Documentation("")]
		[System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public bool ProFlowClassic
		{
			get
			{
				return _fieldProFlowClassic;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool ProFlowClassic"))
				{
					// Setting the current value returns before any transaction or service call is
					// made.
					if (_fieldProFlowClassic.Equals(value))
					{
						return;
					}

					// Commit is reached only after the retry loop. An exception from the loop
					// leaves the using block without Commit.
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
									}
									else
									{
										// The order is: service first, then the rollback record,
										// then the local field. If the service call fails, the
										// field and the rollback history stay unchanged.
										GetChannel().set_ProFlowClassic_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Records the old value while it is still in the field.
										// Undo later reads this value back as the value to
										// restore.
										RollbackManager.Set(_fieldProFlowClassic, PropertyId.AvailableApplicators_ProFlowClassic, this);
										_fieldProFlowClassic = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
								}

								catch (Exception exc)
								{
									Logger.DoLog("AvailableApplicators:bool ProFlowClassic: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						// This also runs when the retries run out without a successful call. In
						// that case the field still holds the old value.
						ts.Commit();
					}
				}
			}
		}
		
		[ProxyArch.Attributes.Documentation("")]
		[System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public bool ProFlowATx
		{
			get
			{
				return _fieldProFlowATx;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool ProFlowATx"))
				{
					// Equal values return early, as in ProFlowClassic, so an unchanged assignment
					// causes no remote traffic.
					if (_fieldProFlowATx.Equals(value))
					{
						return;
					}

					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
									}
									else
									{
										// Same order as in ProFlowClassic: service call, then a
										// rollback record of the old value, then the local field.
										GetChannel().set_ProFlowATx_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldProFlowATx, PropertyId.AvailableApplicators_ProFlowATx, this);
										_fieldProFlowATx = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
								}

								catch (Exception exc)
								{
									Logger.DoLog("AvailableApplicators:bool ProFlowATx: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						// Commits even if the loop ended because attempts ran out.
						// _fieldProFlowATx then keeps its previous value.
						ts.Commit();
					}
				}
			}
		}
 
		
		#endregion

		#region Internal Update Association
		/// <summary>
		/// Tells the service that this object's association changed, using the same retry loop. The
		/// association id is sent as an int. It is whatever _aid holds, which only the association
		/// constructors set here.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
                if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting AvailableApplicators.OnUpdatedAssociation()");
				}

				int attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
						}

						catch (Exception exc)
						{
							Logger.DoLog("AvailableApplicators.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Channel

		/// <summary>
		/// The channel is looked up by contract name and session on every call, so each retry pass
		/// asks for it again.
		/// </summary>
		private IAvailableApplicators GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<IAvailableApplicators>("IAvailableApplicators", SessionInstance);
		}

		#endregion

		#region IProxy Members

		/// <summary>
		/// Exposes the raw service channel through the IProxy interface, without going through the
		/// retry logic.
		/// </summary>
		Object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Internal Create & Process Notification

		/// <summary>
		/// All handling of the create notification is passed to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)Enum.ToObject(typeof(AssociationId), notificationCreate.AID_Int);

			OnCustomProcessCreateNotification(notificationCreate);
		}

		#endregion

		#region Internal Delete Notification

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion

		#region Internal Update Notification

		/// <summary>
		/// Applies each packet of an update notification in order. The two known property ids
		/// update their field through SetVersionAndUpdate with the packet's version. Any other id
		/// goes to the custom hook. The cast to bool throws InvalidCastException if NewValue is not
		/// a boxed bool.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			//Update properties
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
        int nNewestVersion = packet.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{

					case PropertyId.AvailableApplicators_ProFlowClassic:
						SetVersionAndUpdate(PropertyId.AvailableApplicators_ProFlowClassic, nNewestVersion, ref _fieldProFlowClassic, (bool)packet.NewValue);
						break;
					case PropertyId.AvailableApplicators_ProFlowATx:
						SetVersionAndUpdate(PropertyId.AvailableApplicators_ProFlowATx, nNewestVersion, ref _fieldProFlowATx, (bool)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				};
			}
		}

		#endregion

		#region Public and Internal FindObject, FindObjectDeep, IsReferencedInHierarchy() and GetChildServerObjects

		///<summary>
		///Finds Object by OID
		///</summary> 
		///<param name="nOid">
		///Type: <see cref="System::Int32"/> nOid
		///The Object OID to search for;
		///</param>
		///<returns cref="Business::Objects::*"> 
		///Returns any object found, if the search fails return null
		///</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(Int32 nOid)
		{
			// Widening an Int32 to Int64 always succeeds, so this overload just forwards to the
			// long version.
			return FindObject(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. If the search throws, foundObject is still null,
		/// so the finally block logs "did not find" before the exception goes on.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled) 
			{
				Logger.DoLog("Starting AvailableApplicators[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("AvailableApplicators[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("AvailableApplicators[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
			return foundObject;
		}

		///<summary>
		///Finds Object by OID ("deep" search) 
		///</summary> 
		///<param name="nOid">
		///Type: <see cref="System::Int32"/> nOid
		///The Object OID to search for;
		///</param>
		///<returns cref="Business::Objects::*"> 
		///Returns any object found, if the search fails return null
		///</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// Deep-search counterpart of FindObject, with the same logging in the finally block and
		/// the same behaviour when an exception occurs.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject foundObject = null;
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting AvailableApplicators[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					foundObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception exc)
				{
					Logger.DoLog("AvailableApplicators.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					if (foundObject != null)
						Logger.DoLog("AvailableApplicators[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
					else
						Logger.DoLog("AvailableApplicators[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
				return foundObject;
			}
		}

		/// <summary>
		/// The null check runs before the try block because the finally block reads
		/// dictServerObjects.Count. A null argument would otherwise fail again while logging.
		/// </summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting AvailableApplicators[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception exc)
				{
					Logger.DoLog("AvailableApplicators.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					// Count is the size of the whole dictionary, including any entries the caller
					// passed in.
					Logger.DoLog("AvailableApplicators[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// The list is checked here because InternalGetChildSubObjects adds to it straight away.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		///<summary>
		///Search for serverObjectId
		///</summary> 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject(Convert.ToInt64(nServerObjectId));
		}

		/// <summary>
		/// Wraps InternalFindServerObject with the same found/not-found logging as FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled) 
			{
				Logger.DoLog("Starting AvailableApplicators[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("AvailableApplicators[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("AvailableApplicators[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
			return foundObject;
		}

		///<summary>
		///Checks, if an OID is referenced anywere in the Hierarchy.
		///</summary> 
		///<param name="nOid">
		///Type: <see cref="System::Int32"/> nOid
		///The Object OID to check for
		///</param>
		///<returns cref="System::Boolean"> 
		///Returns true, if the nOid is found
		///</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// If the search throws, the finally block logs false before the exception is rethrown.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				Boolean foundInHierarchy = false;
				if (Logger.IsDebugEnabled) 
				{
					Logger.DoLog("Starting AvailableApplicators[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					foundInHierarchy = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception exc)
				{
					Logger.DoLog("AvailableApplicators.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					Logger.DoLog("AvailableApplicators[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, foundInHierarchy, OID_Long);
				}
				return foundInHierarchy;
			}
		}

		#endregion

		#region Internal IUndo Members

	/// <summary>
	/// Reverses one recorded property change. Only the first entry of the operation is read. The
	/// known flags are restored directly in the local field, without a service call or a new
	/// rollback record. Other ids go to OnCustomUndo.
	/// </summary>
	void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
	{
			ProxyArch.Rollback.UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			object value = prop.Value;
			switch (id)
			{
					case PropertyId.AvailableApplicators_ProFlowClassic:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldProFlowClassic + "] Orig Value = [" + value + "].", "Undo");
					Object tempProFlowClassic = _fieldProFlowClassic;
					// Unboxes the recorded old value. It must be a bool, as RollbackManager.Set
					// received it from the setter.
					_fieldProFlowClassic = (bool)value;
					value = tempProFlowClassic;
					break;
					case PropertyId.AvailableApplicators_ProFlowATx:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldProFlowATx + "] Orig Value = [" + value + "].", "Undo");
					Object tempProFlowATx = _fieldProFlowATx;
					_fieldProFlowATx = (bool)value;
					value = tempProFlowATx;
					break;
				default:
				value = OnCustomUndo(id, value);
				break;
			}
	}
		#endregion

		#region Internal FindObject, FindObjectDeep, IsReferencedInHierarchy and GetChildServerObjects

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// Returns this object when its own OID matches. Otherwise the search is passed to the
		/// hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// Same self-check as InternalFindObject, but the miss goes to the deep-search hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

			
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
		}

		/// <summary>
		/// There is no comparison with this object here. The server-object search goes straight to
		/// the hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// Raises the level before passing it on, so the hook sees the children one level
				// deeper. A call with 0 reaches the hook as 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}


		/// <summary>
		/// Adds this object before asking the hook, so it comes before any sub-objects the hook
		/// adds.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
		}

		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match with this object's own OID counts as referenced, and the hook is not
				// consulted.
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("AvailableApplicators.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
	}
}
