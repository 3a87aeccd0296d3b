/*
 * Keeps a client-side copy of one remote setup record and reads and writes it through a service
 * channel obtained from the session. The record holds one reference to a VacuumToolType, kept both
 * as an id in a Coupler and as a cached instance that is resolved only when first needed. Every
 * channel call runs inside the same retry loop under LockObject. That loop asks a helper to check
 * liveness while the service is marked down, and it hands communication and socket errors to a
 * helper together with the retry counter. Server notifications, undo, and the hierarchy searches
 * all read or replace the same pair of reference fields, so those fields must be changed together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class representing object VacuumToolSetup (table ATTACH_SETUP, OBJECT_TYPE '4063').
    /// </summary>
	[Serializable]
	public sealed class VacuumToolSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
	{
		#region IDeserializationCallback Members
		#region "Protected Methods"
		
		/// <summary>
		/// Rebuilds the runtime links that serialization does not carry: the session first, then
		/// the cache registration, then the parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set before anything else, because the check below reads
			// _session and the object cache is reached through it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// need to add the resource object to the local ObjectCache in case of serialization/deserialization
			if (_session != null && IsResourceObject)
			{
				// After deserialization the resource object is registered again under its OID, so
				// that later lookups in this session find this instance.
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// Parent links are restored last, once the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		
		#endregion
		#endregion

		#region private member variables for properties

		/// <summary>
		/// Holds the OID of the referenced VacuumToolType. It is readonly, so every load, set and
		/// undo changes only its OID through SetOID and never replaces the Coupler instance itself.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		
		/// <summary>
		/// Cached instance for the reference. Null means either that it has not been resolved yet
		/// or that there is no reference, and the two cases are told apart by
		/// _fieldTypeId.IsLoaded.
		/// </summary>
		private VacuumToolType _fieldType;
		

		#endregion

		#region constructors

        /// <summary>
        /// instantiates a local VacuumToolSetup object with a specific OID
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolSetup()
		{
			//
			// This call is needed by the OID-Factory
			//
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup()");
			}
            // The retry counter only changes through the helper calls that receive it by ref. The
            // loop ends once the counter reaches MaxNumberOfRetryAttempts.
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session marks the service as down and is not initializing, the
                        // helper checks liveness and the loop starts again without calling the
                        // server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // The server creates the record, and LoadData takes its OID and fields
                        // from the returned data.
                        LoadData(this.GetChannel().Create());
                        // A successful call marks the service alive again, so that later calls
                        // skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        // Returning is the only way the constructor finishes with data loaded. If
                        // the retries run out, the loop exits and LoadData has not run.
                        return;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // Communication and socket failures are retried. The helper receives the
                        // counter by ref so that it can advance it.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown at once, with no retry.
                        Logger.DoLog("VacuumToolSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		
        /// <summary>
        /// instantiates a new VacuumToolSetup object with a specific OID in the scope of the given session.
        /// </summary>
        /// <param name="session">Session</param>
        public VacuumToolSetup(Session session)
            : base(session)
		{
			//
			// This call is needed by the OID-Factory
			//
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup()");
			}

            // Uses the same retry scheme as the parameterless constructor, but with the session
            // given by the caller instead of a default one.
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // Asks the server to create the record and loads the result, exactly as
                        // the parameterless constructor does.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions other than communication and socket errors end construction,
                        // and the message names this overload.
                        Logger.DoLog("VacuumToolSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		
        /// <summary>
        /// Builds the proxy from data that has already been fetched, so no server call happens. It
        /// differs from the next overload only in the first SetParent flag and in not storing _aid.
        /// </summary>
        internal VacuumToolSetup(Contracts.Data.Business.Objects.VacuumToolSetup data, IObject parent, Session session)
            : base(session)
		{
			SetParent(parent, true, true);
			// LoadData runs before the parent cache registration below, so the object already
			// carries its loaded OID when it is registered.
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		
        internal VacuumToolSetup(Contracts.Data.Business.Objects.VacuumToolSetup data, IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after loading; OnUpdatedAssociation later sends it to
			// the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// instantiate s VacuumToolSetup using the notification create information about the subobject and session information
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        /// <param name="session"></param>
        internal VacuumToolSetup(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate) 
        {
            // The parent is set before the update packets are applied, and the object type is
            // fixed before them as well.
            SetParent(parent, false, true);
            
            // check for type
            UpdateObjectType(ObjectType.VacuumToolSetup);

            // A create notification may come without an update part. In that case the reference
            // keeps its initial state.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The update packets fill in the reference fields exactly as a later update
                // notification would.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // The object counts as loaded even when no update data arrived.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy bound to an association. It neither calls the server nor loads
        /// any data, yet it is still marked loaded.
        /// </summary>
        internal VacuumToolSetup(IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VacuumToolSetup);
            _aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Data of any other contract type is ignored without an error, because the as-cast yields
		/// null.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.VacuumToolSetup dt = data as Contracts.Data.Business.Objects.VacuumToolSetup;
            if (dt != null)
            {
                LoadData(dt);
            }
        }

		/// <summary>
		/// Runs under LockObject so that a load cannot interleave with the retry loops, which take
		/// the same lock.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.VacuumToolSetup data)
		{
            lock (this.LockObject)
            {
                // A resource object that is already loaded is never loaded again. This applies on
                // Reload too, where the server data is fetched but then discarded here.
                if (IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading VacuumToolSetup with OID: {0}", data.OID_Long);
                // IsLoaded stays false from here until the end of the method.
                IsLoaded = false;
                // A negative OID is replaced by its mapped value when MapOids has one. For
                // example, -7 mapped to 1500 gives this object OID 1500. The passed data object is
                // changed as well.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the cache right after the OID is set and the base fields are
                // loaded, before the reference is read.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The new reference id is stored and the cached instance is dropped. The Type
                // getter then resolves the instance from the new id instead of returning a stale
                // one.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                if (IsResourceObject)
                {
                    // Resource objects are also kept in the cache's static section.
                    // OnDeserialization repeats this same step.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                UpdateObjectType(ObjectType.VacuumToolSetup);
                // The completion hook gets the raw data after all fields of this class are set,
                // and before the object is marked loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
		}

        /// <summary>
        /// Reloads data.
        /// </summary>
        public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup.Reload()");
			}
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // Fetches the current data by the object's OID, its parent id and its
                        // server object id.
                        Contracts.Data.Business.Objects.VacuumToolSetup m_CurrentData = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(m_CurrentData);
                        SessionInstance.IsServiceAlive = true;
                        // Break rather than return, because Reload has nothing to run after the
                        // loop.
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("VacuumToolSetup.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
		#endregion

		#region public functions

		#endregion

		#region properties

		/// <summary>
		/// The value is stored as the id of the referenced object. The getter resolves that id
		/// lazily, and the setter writes it through to the server.
		/// </summary>
		[Documentation("Reference to the VacuumToolType.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public VacuumToolType Type
		{
			get
			{
				try
				{
					// Resolves the instance only when none is cached and an id is present. With no
					// id, the getter returns null.
					if (_fieldType == null && _fieldTypeId.IsLoaded)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
					}

				    return _fieldType;
				}
				catch (Exception ex)
				{
					// Resolution errors are logged with the property name and then rethrown to the
					// caller.
					Logger.DoLog("VacuumToolSetup:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
               // && binds before ||. The setter exits early when the cached instance equals the
               // value, or when there is no id and the value is null. If an id exists but nothing
               // has been resolved yet, even an equal value still goes to the server.
               if (_fieldType != null && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
               {
                   return;
               }
				// Checks the assigned object against this object's session before anything is
				// sent.
				this.ValidateObjectSessionInstances(value);
				int nRetryCount = 0;
                // Scope.Commit runs only after the retry loop. An exception leaves the loop, so
                // the using block disposes the scope without committing.
                using (TransactionScope Scope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                if (value != null)
                                {
                                    // The server is updated first. The local fields change only
                                    // after that call succeeds, so a failed call leaves them as
                                    // they were.
                                    this.GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // The old instance is handed to RollbackManager before
                                    // _fieldType is overwritten. IUndo.Undo receives it later and
                                    // swaps it back.
                                    RollbackManager.Set(_fieldType, PropertyId.VacuumToolSetup_TypeRef, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    // Clearing uses a different channel method with null, and the
                                    // id becomes 0.
                                    this.GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.VacuumToolSetup_TypeRef, this);
                                    _fieldType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("VacuumToolSetup:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the transaction scope once the server calls in the loop are done.
                    Scope.Commit();
                }
			}
		}

		/// <summary>
		/// Reports the stored association id to the server as an int, with the same retry handling
		/// as the other channel calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup.OnUpdatedAssociation()");
			}
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue;
                        }
                        // Runs on this class's channel and passes _aid as the association.
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("VacuumToolSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

		#endregion

		#region private functions
		private Contracts.Service.Business.Objects.IVacuumToolSetup GetChannel()
		{
			// The channel is looked up on every call, keyed by the service interface name and this
			// object's session. Each proxy therefore talks to its own session's adapter.
			return (Contracts.Service.Business.Objects.IVacuumToolSetup)SessionManager.GetChannel<Contracts.Service.Business.Objects.IVacuumToolSetup>("IVacuumToolSetup", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Lets callers reach the raw service channel that the proxy uses.
			return this.GetChannel();
		}
		#endregion

		/// <summary>
		/// Handling a create notification for this data-elements container
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // This class handles no create notifications itself; each one goes to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Whether the delete was handled is decided entirely by the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
		
		/// <summary>
		/// Handling a update notification
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each one carries its own version
            // number.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersionNumber = updatePacket.Version;
                // Only packets with this property id change the Type reference. Every other packet
                // goes to the custom hook.
                if (updatePacket.PropertyId_Int == 2485)
                {
                    // The cached instance is passed by ref so the helper can replace or clear it
                    // along with the id. The new value arrives boxed and is cast to long.
                    SetVersionAndUpdateReference(PropertyId.VacuumToolSetup_TypeRef, nVersionNumber, ref _fieldType, _fieldTypeId, (long)updatePacket.NewValue);
                }
                else
                {
                    this.OnCustomProcessUpdateNotification(updatePacket);
                }
            }
        }

        /// <summary>
        /// Search for object instance with OID = nOid. The object instance has to be contained in this objects composition hierarchy
        /// </summary>
        /// <param name="nOid">OID number</param>
        /// <returns>IObject found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The obsolete int overloads widen the id to Int64, so every int value keeps its
			// value.
			return FindObject((Int64)nOid);
		}

		/// <summary>
		/// Search for object instance with OID = nOid. The object instance has to be contained in this objects composition hierarchy
		/// </summary>
		/// <param name="nOid">OID number</param>
		/// <returns>IObject found or null</returns>
		public override IObject FindObject(Int64 nOid)
		{
			// Stays null if the search throws, so the finally block then logs a miss.
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				// Thin wrapper around the internal search that adds entry, result and error
				// logging.
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block logs the outcome on every exit path, the exception path
				// included.
				if (foundObject != null)
				{
					Logger.DoLog("VacuumToolSetup[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSetup[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}

        /// <summary>
        /// Search for object instance with OID = nOid. The object instance has to be contained in this objects composition hierarchy
        /// </summary>
        /// <param name="nOid">OID number</param>
        /// <returns>IObject found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Search for object instance with OID = nOid. The object instance has to be contained in this objects composition hierarchy
		/// </summary>
		/// <param name="nOid">OID number</param>
		/// <returns>IObject found or null</returns>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				// The deep variant also searches through the Type reference and may resolve it
				// lazily along the way.
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("VacuumToolSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}

		/// <summary>
		/// Commands the child ServerObjects to add themselves into the dictionary
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true, retrieve only Objects that are loaded or in cache</param>
		/// <param name="nHierarchyLevel">the level relative to the start node</param>
		/// <param name="dictServerObjects">the dictionary that accumulates the server objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try because the finally block reads dictServerObjects.Count,
			// which would fail on null.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				// Accumulation happens inside the passed dictionary. The method itself returns
				// nothing.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("VacuumToolSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Commands the child SubObjects to add themselves into the list
		/// </summary>
		/// <param name="childObjects">the list that accumulates the child objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before the internal method adds to it.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Adds this object first and then whatever the hook contributes.
				InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VacuumToolSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
		}

        /// <summary>
        /// Search for server object instance with ServerObjectId = nServerObjectId. The server object instance has to be contained in this objects composition hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">Server object OID number</param>
        /// <returns>IObject found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

        /// <summary>
        /// Search for server object instance with ServerObjectId = nServerObjectId. The server object instance has to be contained in this objects composition hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">Server object OID number</param>
        /// <returns>IObject found or null</returns>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				// Matches against the stored reference id before falling back to the hook.
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("VacuumToolSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}

        /// <summary>
        /// Check whether an object instance with nOid is referenced in the composition hierarchy of this object instance.
        /// </summary>
        /// <param name="nOid">OID number</param>
        /// <returns>true or false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}

        /// <summary>
        /// Check whether an object instance with nOid is referenced in the composition hierarchy of this object instance.
        /// </summary>
        /// <param name="nOid">OID number</param>
        /// <returns>true or false</returns>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			// Stays false if the search throws, and the finally block logs that value.
			bool bResult = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSetup[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
				return bResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
                Logger.DoLog("VacuumToolSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
			}
		}

        /// <summary>
        /// Method to handle undo events for an object instance, must be called by Rollback
        /// </summary>
        /// <param name="operation">Operation to undo</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read.
			UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			Object o = prop.Value;

			// Applies the stored previous value and re-syncs the id with it. For example,
			// restoring null sets the id to 0, just as the setter does.
			if (id== PropertyId.VacuumToolSetup_TypeRef)
			{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + (o != null ? o.ToString() : null) + "].", "Undo");
				// The current value is kept before the overwrite so it can be handed back in o.
				VacuumToolType tempUndoValue = _fieldType;
				_fieldType = (VacuumToolType)o;

				if (_fieldType != null)
				{
					_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTypeId.SetOID(0, SessionInstance);
				}

				o = tempUndoValue;
			}
			else
			{
				// Any other property is undone by the custom hook.
				o = OnCustomUndo(id, o);
			}
		}

        /// <summary>
        /// Find object in the composition hierarchies. Internal version.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Find object in the composition hierarchies. Internal version.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				//if this is the object that searched for
				if (OID_Long == nOid)
				{
					// A match on this object's own OID returns at once.
					return (IObject)this;
				}



				// The shallow search does not look at the Type reference. Only the deep variant
				// does.
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Find object in the composition hierarchies. Internal, deep version.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Find object in the composition hierarchies. Internal, deep version.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject foundObject = null;
				//if this is the object that searched for
				if (OID_Long == nOid)
				{
					return (IObject)this;
				}


				// The deep search may resolve the reference on its own, which creates or fetches
				// the referenced instance as a side effect.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
				}

				if (_fieldType != null)
				{
					// The referenced object is checked itself first, and then the search recurses
					// into its hierarchy.
					if (_fieldType.OID_Long == nOid)
					{
					    return _fieldType;	  
					}
					foundObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
				}
				// The hook is reached only when neither this object nor the reference matched.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;

			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Find server object in the composition hierarchies. Internal version.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

        /// <summary>
        /// Find server object in the composition hierarchies. Internal version.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID</param>
        /// <returns></returns>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// The match is made on the stored id, so the instance is resolved only when it is
				// actually the one being looked for.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
					}

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
				}

				// With no match here, the search goes to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Collects server objects reachable through the reference into the dictionary, each with
		/// its level relative to the start node.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// increment the hierarchy level
				nHierarchyLevel++;

				// When bOnlyIncludeLoaded is true, nothing is resolved, and only an instance that
				// is already cached is considered.
				if ((!bOnlyIncludeLoaded) && _fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<VacuumToolType>(SessionInstance, _fieldTypeId);
				}

				if (_fieldType != null && _fieldType.IsServerObject)
				{
					// The first level recorded for an object is kept. The recursion into it still
					// runs even when it is already in the dictionary.
					if (!dictServerObjects.ContainsKey((_fieldType)))
					{
						dictServerObjects.Add((_fieldType), nHierarchyLevel);
					}
					((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook receives the incremented level, the same one that was used for the
				// reference.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adds this object itself before any children the hook adds.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Check whether an object instance with nOid is referenced in the composition hierarchy of this object instance. Internal version.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens the int OID to Int64 and runs the long overload.
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Check whether an object instance with nOid is referenced in the composition hierarchy of this object instance. Internal version.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				// Unlike the deep search, this method does not resolve the reference. An id that
				// is stored but not yet resolved is not found here.
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
					// The search recurses into the referenced object's own hierarchy.
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// The hook decides whenever neither this object nor the reference matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
