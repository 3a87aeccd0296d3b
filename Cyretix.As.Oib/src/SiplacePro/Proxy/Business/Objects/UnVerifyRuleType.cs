/*
 * Client-side proxy for one server-held object whose only own setting is a trigger-event enum,
 * kept in step with the server through a session channel. An instance is either created on the
 * server by the public constructors, or built locally from a data transfer object or a server
 * notification; either way LoadData or the notification path fills the field and registers the
 * object in the session caches. Each server call (create, Reload, the TriggerEvent setter,
 * OnUpdatedAssociation) runs the same retry loop under LockObject, with an attempt counter shared
 * by reference with ReliableChannelHelper. The setter records the old value with RollbackManager
 * inside a TransactionScope, and IUndo.Undo later restores it. Lookup and hierarchy methods wrap
 * internal versions that check this object's own OID before handing off to the On... hooks of the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    [Serializable]
    public sealed class UnVerifyRuleType : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {

        /// <summary>
        /// Runs once the whole serialized graph has been rebuilt. The session must be attached
        /// first, because the cache registration below reads _session and OID_Long. Parent links
        /// are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // With no initializing session, or for an object that is not a resource object, the
            // static cache is skipped and only parent links are restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }




        /// <summary>
        /// Backing value for TriggerEvent. LoadData fills it from the integer the server sends, and
        /// the setter, update notifications and Undo can each overwrite it. Casting from int does
        /// not check the range, so an integer with no named enum member is stored as is.
        /// </summary>
        ProxyBizTypes.UnVerifyRuleTriggerEvent _fieldTriggerEvent;



        /// <summary>
        /// Constructor. Will automatically create a non-transactional object on the server.
        /// This constructor should not be used if the application is connected to more than one adapter,
        /// because it is non-deterministic at the moment to which adapter the object will be created.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UnVerifyRuleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public UnVerifyRuleType() : base()
        {
            // The scope labels log output written while the constructor runs.
            using (new Log4NetRuntimeContextScope("UnVerifyRuleType()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType()");

                // The counter is passed by reference to ReliableChannelHelper, which may raise it.
                // The loop ends on a break after a successful call, when the counter reaches the
                // session's MaxNumberOfRetryAttempts, or when an exception escapes.
                int nAttempts = 0;

                // LoadData takes the same lock. Monitor locks in C# are reentrant, so the nested
                // lock on the same thread does not deadlock.
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A session marked not alive gets a liveness probe instead of the
                            // call. While the session is initializing, the call is attempted even
                            // if the session is not marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // The server creates the object and returns its data transfer
                                // object. LoadData then assigns the OID, fills the field and adds
                                // the object to the session caches.
                                LoadData(GetChannel().Create());
                                // Marking the session alive after a success lets later calls skip
                                // the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures both go to the helper with the
                            // shared counter, which decides whether another pass follows.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, with no retry.
                            Logger.DoLog("UnVerifyRuleType(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor. Will automatically create a non-transactional object on the server.
        /// </summary>
        /// <param name="session">Session instance which to use for creating the object.</param>
        public UnVerifyRuleType(ProxyArch.Objects.Session session) : base(session)
        {
            // Same creation loop as the parameterless constructor, but it runs against the session
            // passed in rather than one chosen by the base class.
            using (new Log4NetRuntimeContextScope("UnVerifyRuleType(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType()");

                int nAttempts = 0;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // The object is created through the channel of the given session,
                                // so it ends up on that session's adapter.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("UnVerifyRuleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
		/// <param name="data">Data transfer object from server.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">Session instance which to use for creating the object.</param>
        internal UnVerifyRuleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            // The parent is linked before the data is loaded. Registration in the parent's
            // sub-object cache comes last, after LoadData has set the OID.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
		/// <param name="data">Data transfer object from server.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">AssociationID.</param>
        /// <param name="session">Session instance which to use for creating the object.</param>
        internal UnVerifyRuleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // This overload passes false as the first SetParent flag where the plain data
            // constructor passes true. It also keeps the association id, which
            // OnUpdatedAssociation later sends to the server.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor, for during callback from server.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Creator notification.</param>
        /// <param name="session">Session instance which to use for creating the object.</param>
        internal UnVerifyRuleType(ProxyArch.Interfaces.IObject parent, SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            // No data transfer object is available here, so the object type is set explicitly
            // instead of through LoadData.
            SetParent(parent, false, true);
            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.UnVerifyRuleType);

            // Initial property values arrive only through the optional update part of the create
            // notification. Without it, _fieldTriggerEvent keeps its zero default.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object counts as loaded even though no server data was read, so a later LoadData
            // is ignored if this is a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
       }

        /// <summary>
        /// Internal constructor, for during callback from server.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">AssociationID.</param>
        /// <param name="session">Session instance which to use for creating the object.</param>
        internal UnVerifyRuleType(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // No server call is made and no data is applied, so TriggerEvent holds its zero
            // default until an update notification or Reload changes it.
            SetParent(parent, false, true);
            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.UnVerifyRuleType);

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
       }

        /// <summary>
        /// Data of any other contract type fails the 'as' cast and is ignored silently, with no
        /// exception.
        /// </summary>
        internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType t = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType;
            if (t != null)
                LoadData(t);
        }

        /// <summary>
        /// Copies a data transfer object into this proxy and registers it in the session caches.
        /// The lock keeps the fields, the OID and the cache entries consistent with concurrent
        /// callers.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so for such
                // objects Reload and repeated loads leave the local state unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading UnVerifyRuleType with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being replaced and is set back to true
                // only after every step has finished.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced by its mapped value. For
                // example, -5 with MapOids[-5] = 1234 becomes 1234. Unmapped negative OIDs are
                // kept, and the passed-in data object itself is modified.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache calls, all of which key on
                // OID_Long.
                SetOid(data.OID_Long);



                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The server sends the enum as an integer; it is cast without range checking.
                _fieldTriggerEvent = (ProxyBizTypes.UnVerifyRuleTriggerEvent)data.TriggerEvent_Int;

                // Resource objects go into the static cache as well as the newly-created cache.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.UnVerifyRuleType);
                // The completion hook runs while IsLoaded is still false. The flag is raised only
                // afterwards.
                OnLoadDataComplete(data);
                IsLoaded = true;
             }
        }

        /// <summary>
        /// Reloads data for this object and all contained objects.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType.Reload()");

                int nAttempts = 0;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // The server is asked for fresh data by OID, parent id and server
                                // object id. The result goes through LoadData, so a loaded
                                // resource object keeps its current values.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(result);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("UnVerifyRuleType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

		//-----------------------------------------------------------------------
		// Property Trigger Event - DefaultValue(Proxy.BusinessTypes.UnVerifyRuleTriggerEvent.OnOpenCover)
		//-----------------------------------------------------------------------
		[Documentation("")]
        [DefaultValue(ProxyBizTypes.UnVerifyRuleTriggerEvent.OnOpenCover)]
        [SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public ProxyBizTypes.UnVerifyRuleTriggerEvent TriggerEvent
		{
			get { return _fieldTriggerEvent; }
			set
			{
                using (new Log4NetRuntimeContextScope( "set_ProxyBizTypes.UnVerifyRuleTriggerEvent TriggerEvent"))
                {
					// Setting the current value returns at once, with no server call and no
					// transaction.
					if (_fieldTriggerEvent.Equals(value))
						return;
					// Disposing the scope without reaching Commit, for instance when an exception
					// escapes the loop, leaves the transaction uncommitted.
					using (var ta = new SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
									    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// The server is updated first, then the old value is
										// recorded for rollback, then the local field changes. If
										// the server call throws, neither the field nor the
										// rollback record is touched.
										GetChannel().set_TriggerEvent_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // RollbackManager receives the value from before the
                                        // change together with the property id; IUndo.Undo matches
                                        // that id to restore it.
                                        RollbackManager.Set(_fieldTriggerEvent, Types.PropertyId.UnVerifyRuleType_TriggerEvent, this);
                                        _fieldTriggerEvent = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sEx, SessionInstance);
								}
								catch(Exception ex)
								{
									Logger.DoLog("UnVerifyRuleType:ProxyBizTypes.UnVerifyRuleTriggerEvent TriggerEvent: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						// Commit is reached whenever the retry loop finishes without an exception.
						ta.Commit();
					}
                }
			}
		}




        /// <summary>
        /// Called when the AssociationID is updated for the server object.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association id has changed, using the same retry
            // loop as the other server calls.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType.OnUpdatedAssociation()");

                int nAttempts = 0;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // The association id is sent as its integer value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, sEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("UnVerifyRuleType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call fetches the channel from SessionManager by interface name and the current
        /// session, so the channel is never cached on the instance.
        /// </summary>
        private SiplacePro.Contracts.Service.Business.Objects.IUnVerifyRuleType GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IUnVerifyRuleType>("IUnVerifyRuleType", SessionInstance);
        }

        /// <summary>
        /// Gives callers the same typed channel the proxy uses internally.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for sub-objects are left entirely to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }


        /// <summary>
        /// The hook's boolean result is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet in the notification is applied in order. Only the packet whose property id
        /// equals 3357 is mapped to the trigger-event field; all others go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packetUp in notificationUpdate.Packets)
			{
				int nVersion = packetUp.Version;


			    // NewValue is unboxed straight to the enum, so it must hold a boxed value of the
			    // enum or of its underlying type. Any other boxed type throws
			    // InvalidCastException.
			    if (packetUp.PropertyId_Int == 3357)
                {
                    // The packet's version goes with the new value into SetVersionAndUpdate, which
                    // writes the field by reference.
                    SetVersionAndUpdate(Types.PropertyId.UnVerifyRuleType_TriggerEvent, nVersion, ref _fieldTriggerEvent, (ProxyBizTypes.UnVerifyRuleTriggerEvent)packetUp.NewValue);
                }
                else
                {
				    OnCustomProcessUpdateNotification(packetUp);
				}
			}

		}

        /// <summary>
        /// The int overload only widens the OID and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds a IObject derived object
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>IObject derived object, or null if not found.</returns>
        public override IObject FindObject(long nOid)
        {
            // Starts as null, so an exception from the lookup is logged in the finally block as
            // not found before it is rethrown.
            ProxyArch.Interfaces.IObject retObj = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UnVerifyRuleType[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // The internal lookup first compares against this object's own OID, then tries the
                // hook.
                retObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                    Logger.DoLog("UnVerifyRuleType[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("UnVerifyRuleType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

            }

            return retObj;

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening an int to long cannot fail, so Convert.ToInt64 here never throws.
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Find an object deep within an object heirarchy
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>IObject found in hierarchy, or null if not found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject retObj = null;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try
                {
                    // For this object the deep search follows the same pattern as the shallow one:
                    // a match on its own OID first, then the deep hook.
                    retObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("UnVerifyRuleType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (retObj != null)
                    {
                        Logger.DoLog("UnVerifyRuleType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("UnVerifyRuleType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return retObj;
            }
        }

        /// <summary>
        /// Fills a dictionary with all child server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only include objects that have been loaded locally</param>
        /// <param name="nHierarchyLevel">Indicates what level this object is in the hierarchy (0=root)</param>
        /// <param name="dictServerObjects">Dictionary (key=server object, value=hierarchy level depth)</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check must come before the try, because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    // Results are added to the caller's dictionary, keyed by server object, with
                    // the hierarchy depth as the value.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("UnVerifyRuleType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("UnVerifyRuleType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills a list with all child sub-objects for this object
        /// </summary>
        /// <param name="childObjects">Pre-initialized list of child objects</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Rejects a null list before InternalGetChildSubObjects adds to it.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Find an server object in local cache
        /// </summary>
        /// <returns>IWorkflowObject found in hierarchy, or null if not found.</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject retObj = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UnVerifyRuleType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                // Unlike FindObject, this object's own id is not compared; the search goes
                // straight to the hook.
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                    Logger.DoLog("UnVerifyRuleType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("UnVerifyRuleType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return retObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {

        // The int overload only widens the OID and calls the long overload.
        return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Determines if OID is referenced by object or any contained or referenced objects.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>TRUE if reference, otherwise FALSE.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the internal check throws, so the finally block logs false before
                // the exception is rethrown.
                bool bIsRef = false;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting UnVerifyRuleType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try
                {
                    bIsRef = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("UnVerifyRuleType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("UnVerifyRuleType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsRef, OID_Long );
                }
                return bIsRef;
            }
        }

        /// <summary>
        /// Only the first UndoProperty of the operation is read. For the trigger-event id, the
        /// current value is logged and the recorded original is written back into the field; other
        /// ids go to OnCustomUndo.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty undo = operation[0];

            Types.PropertyId       propId = undo.Id;
            object     propValue = undo.Value;

			switch (propId)
			{
                case Types.PropertyId.UnVerifyRuleType_TriggerEvent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldTriggerEvent + "] Orig Value = [" + propValue + "].", "Undo");
                    object tempTrigger = _fieldTriggerEvent;
                    // The stored value is unboxed to the enum. It is the value RollbackManager.Set
                    // received in the TriggerEvent setter.
                    _fieldTriggerEvent = (ProxyBizTypes.UnVerifyRuleTriggerEvent)propValue;
                    propValue = tempTrigger;
                    break;
				default:
				    propValue = OnCustomUndo(propId, propValue);
					break;
			}
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

		/// <summary>
        /// Find a workflow object in hierarchy
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>IObject found in hierarchy, or null if not found.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns the object itself without consulting
                // the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Otherwise the hook searches the contained objects, which may return null.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Find an object deep within an object heirarchy
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>IObject found in hierarchy, or null if not found.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Returns this object itself on its own OID before the deep hook runs.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
        return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Find an server object in local cache
        /// </summary>
        /// <param name="nServerObjectId">OID to find</param>
        /// <returns>IWorkflowObject found in hierarchy, or null if not found.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The search goes straight to the hook; this object's own id is not compared.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills a dictionary with all child server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only include objects that have been loaded locally</param>
        /// <param name="nHierarchyLevel">Indicates what level this object is in the hierarchy (0=root)</param>
        /// <param name="dictServerObjects">Dictionary (key=server object, value=hierarchy level depth)</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The hook receives the level one below this object's. For example, a call with 0
                // from the root passes 1 to the hook.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills a list with all child sub-objects for this object
        /// </summary>
        /// <param name="childObjects">Pre-initialized list of child objects</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so the list runs parent first.
                // Calling twice with the same list adds the entries twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Determines if OID is referenced by object or any contained or referenced objects.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>TRUE if reference, otherwise FALSE.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object always counts as referencing its own OID, so the hook runs only for
                // other OIDs.
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("UnVerifyRuleType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
