/*
 * Client-side proxy for one printer clamping object held by a remote service. It mirrors one
 * number, BoardProtrusion, and two composite children, Apc and Ots, and keeps them in step with
 * the service. Data comes in through LoadData, either from a service call (the public constructors
 * and Reload) or from data a parent already holds. Later changes arrive as create, update and
 * delete notifications that patch the fields in place. Service calls run under LockObject in a
 * retry loop that checks the session is alive and passes communication errors to
 * ReliableChannelHelper. The search and child-collection methods visit this object, then Apc, then
 * Ots, then a base-class hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Principal;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Log4NetLogger = Cyretix.As.Oib.Common.Proxy.Logging;
using RuntimeContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so a deserialized copy has no session until
    /// IDeserializationCallback.OnDeserialization binds one and restores the parent links.
    /// </summary>
    [Serializable]
    public sealed class PrinterClamping : NonServerObjectBase, IDeserializationCallback, IUndo, IProxy
    {
        /// <summary>
        /// Composite child for the Apc association, or null when the loaded data has none. Set by
        /// LoadData, create notifications and update packets, cleared by a delete notification, and
        /// searched by every Find method.
        /// </summary>
        private Apc _fieldApc;
        /// <summary>
        /// Composite child for the Ots association. It follows the same rules as the Apc field and
        /// is always visited after Apc.
        /// </summary>
        private Ots _fieldOts;
        /// <summary>
        /// Local copy of BoardProtrusion. It is written by LoadData, by the setter once the service
        /// call succeeds, by update packets and by Undo.
        /// </summary>
        private double _fieldBoardProtrusion;

        /// <summary>
        /// Creates a new object on the service and loads it. This constructor uses whatever
        /// SessionInstance the parameterless base constructor leaves in place, which the Obsolete
        /// text limits to a single adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterClamping(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterClamping()
        {
            // The scope names the context in which log lines written inside this constructor
            // appear.
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("PrinterClamping()"))
            {
                // Only the start message depends on the debug level. The error log in the catch
                // block is always written.
                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping()");
                }

                // The lock serializes the whole retry loop and LoadData with any other member of
                // this object that takes LockObject.
                lock(LockObject)
              {
                // retryCount changes only through the ref parameters of ReliableChannelHelper. The
                // loop therefore ends when a helper raises the count to MaxNumberOfRetryAttempts,
                // or on return or rethrow. When the limit is reached, control leaves the loop and
                // nothing in this constructor throws.
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                      // The ping is skipped while the session is initializing, so calls made
                      // during start-up go straight to the service even if it is not yet marked
                      // alive.
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          // Try to ping adapter because reliablesession-proxy wasn't informed of lost connection
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                          // continue re-tests the loop condition, so a ping that uses up the
                          // retries ends the loop without calling Create.
                          continue;
                      }

                      // Create returns the data of a newly created object from the service, and
                      // LoadData fills this proxy from it, including its OID and children.
                      LoadData(GetChannel().Create());

                      // Reached only after a successful round trip. It marks the session alive
                      // again so the next call skips the ping.
                      SessionInstance.IsServiceAlive = true;
                      return;
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                    // Communication and socket failures are counted and retried through the
                    // helper. Any other exception type is logged and rethrown at once, which
                    // leaves the loop.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (Exception e)
                  {
                      Log4NetLogger.Logger.DoLog("PrinterClamping(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                      throw;
                    }
                  }
              }
          }
      }
        /// <summary>
        /// Runs the same create-and-load sequence, but is bound to the session passed in. The
        /// Obsolete text on the other constructor names this form for use with more than one
        /// adapter.
        /// </summary>
        public PrinterClamping(Session session)
            : base(session)
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("PrinterClamping(ProxyArch.Session session)"))
            {
                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping()");
                }

                // Same lock and retry rules as the parameterless constructor. Only the session
                // source differs.
                lock(LockObject)
              {
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          // Try to ping adapter because reliablesession-proxy wasn't informed of lost connection
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                          continue;
                      }

                      // The channel comes from the given session, so the new object is created on
                      // that session's service.
                      LoadData(GetChannel().Create());

                      SessionInstance.IsServiceAlive = true;
                      return;
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                    // A SocketException is treated the same as a CommunicationException: counted
                    // and retried.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (Exception e)
                  {
                      Log4NetLogger.Logger.DoLog("PrinterClamping(ProxyArch.Session session): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                      throw;
                    }
                  }
              }
          }
      }
        /// <summary>
        /// Builds a proxy from data a parent already holds, with no service call. The order is
        /// parent first, then LoadData, then registration in the parent's sub-object cache once the
        /// OID from the data is set.
        /// </summary>
        internal PrinterClamping(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the constructor above, but passes false as the first SetParent flag and records
        /// the association id in _aid. OnUpdatedAssociation later sends _aid to the service.
        /// </summary>
        internal PrinterClamping(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the proxy from a create notification, which the base constructor receives. The
        /// object type is fixed, and any update packets bundled with the notification are applied
        /// before the object counts as loaded.
        /// </summary>
        internal PrinterClamping(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // Update objecttype
            UpdateObjectType(ObjectType.PrinterClamping);
            // A create notification may carry no update part. In that case BoardProtrusion keeps 0
            // and both children stay null.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set after the packets are applied, so while they run the object still
            // reads as not loaded.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a proxy for an association with no data: children stay null and BoardProtrusion
        /// stays 0. Even so, IsLoaded is set to true.
        /// </summary>
        internal PrinterClamping(IObject parent,AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterClamping);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region "LoadData"
        /// <summary>
        /// Generic loading entry point. Data of any other type makes the as-cast yield null and is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping printerClampingData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping;
            if (printerClampingData != null)
            {
                LoadData(printerClampingData);
            }
        }
        /// <summary>
        /// Copies service data into this proxy under LockObject: the OID, base-class state,
        /// BoardProtrusion, and both children.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping data)
        {
        lock(LockObject)
        {
            // A resource object that is already loaded is left as it is. Every other object is
            // refreshed on each call.
            if (IsLoaded && IsResourceObject)
                    return;

            Log4NetLogger.Logger.DoLog("Loading PrinterClamping with OID: {0}", data.OID_Long);
            // IsLoaded stays false for the whole load and becomes true only at the end. An
            // exception part way through leaves the object marked as not loaded.
            IsLoaded = false;
            // A negative OID is replaced through the session's MapOids table when it has an entry.
            // For example, with -3 mapped to 4100, the data's OID is rewritten to 4100 before
            // SetOid. A negative OID with no entry is kept. The incoming data object itself is
            // changed.
            if ( data.OID_Long < 0)
            {
                if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
            }

            #region "Set Oid"
            // SetOid runs before base.LoadData and before the cache registration below, so both
            // see the final OID.
            SetOid(data.OID_Long);
            #endregion

            base.LoadData(data);

            // The proxy is cached under its OID before its children are loaded or created.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            #region "Primitives"
            // The value is copied as received. The RangeValue limits on the property are not
            // applied here.
            _fieldBoardProtrusion = data.BoardProtrusion;
            #endregion

            #region "Composites"
            // When the Apc in the data has the same OID and object type as the current child, that
            // child is refreshed in place and keeps its identity. Otherwise the helper supplies a
            // proxy for the new data, tied to this parent and the Apc association. A null Apc in
            // the data clears the field.
            if (data.Apc != null)
            {
                    // Both the OID and the type must match. An equal OID with a different object
                    // type still replaces the child.
                    if (_fieldApc != null && _fieldApc.OID_Long == data.Apc.OID_Long && (int)_fieldApc.ObjectType == data.Apc.ObjectType_Int)
                    {
                        _fieldApc.LoadData(data.Apc);
                    }
                    else
                    {
                        _fieldApc = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc, Apc>(SessionInstance, data.Apc, this, AssociationId.PrinterClamping_m_spApc, false);
                    }
                }
                else
                {
                    _fieldApc = null;
            }
            #endregion

            #region "Composites"
            // Ots follows the same reuse-or-replace rule as Apc, with its own association id.
            if (data.Ots != null)
            {
                    if (_fieldOts != null && _fieldOts.OID_Long == data.Ots.OID_Long && (int)_fieldOts.ObjectType == data.Ots.ObjectType_Int)
                    {
                        _fieldOts.LoadData(data.Ots);
                    }
                    else
                    {
                        _fieldOts = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots, Ots>(SessionInstance, data.Ots, this, AssociationId.PrinterClamping_m_spOts, false);
                    }
                }
                else
                {
                    _fieldOts = null;
            }
            #endregion

                // A resource object is also put in the session's static non-server cache.
                // OnDeserialization repeats this step after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
                }

                // Update objecttype
                UpdateObjectType(ObjectType.PrinterClamping);

                    // OnLoadDataComplete runs before IsLoaded is set, so it still sees the object
                    // as not loaded.
                    OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion

        #region "Actions"
        /// <summary>
        /// Fetches current data for this OID from the service, using ParentId_Long and
        /// ServerObjectId to locate it, and passes it to LoadData under the same retry rules as the
        /// constructors. For a resource object that is already loaded, LoadData returns at once, so
        /// the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("Reload"))
            {
                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping.Reload()");
                }

                lock(LockObject)
              {
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                      // Same liveness check as the constructors. A dead session is pinged before
                      // any reload is tried.
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          // Try to ping adapter because reliablesession-proxy wasn't informed of lost connection
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                          continue;
                      }

                      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterClamping data = GetChannel().Reload_Long(OID_Long, ParentId_Long,ServerObjectId);
                      // LoadData reuses child proxies whose OID and type match, so references held
                      // by callers to those children stay valid across a reload.
                      LoadData(data);
                      SessionInstance.IsServiceAlive = true;
                      return;
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (Exception e)
                  {
                      Log4NetLogger.Logger.DoLog("PrinterClamping.Reload(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                      throw;
                    }
                  }
                }
            }
        }
        #endregion

        #region "Associations"
        /// <summary>
        /// Read-only. The child changes only through LoadData, a create or update notification, or
        /// a delete notification.
        /// </summary>
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("")]
        [Model(true)]
        public Apc Apc
        {
            get
            {
                return _fieldApc;
            }
        }
        /// <summary>
        /// Read-only, under the same rules as Apc.
        /// </summary>
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("")]
        [Model(true)]
        public Ots Ots
        {
            get
            {
                return _fieldOts;
            }
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// The attributes declare 0 as the default and -0.8 to 0.8 as the range. The setter does
        /// not check the range and passes any value to the service.
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(-0.8, 0.8)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BoardProtrusion
        {
            get
            {
                return _fieldBoardProtrusion;
            }
            // The service is updated first. Only after the call succeeds is the old value given to
            // RollbackManager and the field overwritten, so a failed call leaves the local value
            // unchanged.
            set
            {
                using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("set_double BoardProtrusion"))
                {
                  // An equal value skips the service call and the transaction entirely.
                  // double.Equals treats NaN as equal to NaN, so setting NaN twice makes only one
                  // call.
                  if (!_fieldBoardProtrusion.Equals(value))
                  {
                      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                      {
                          lock(LockObject)
                    {
                      int retryCount = 0;
                      while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                      {
                        try
                        {
                            // The ping also runs inside the transaction and the lock, so a slow
                            // reconnect holds both.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Try to ping adapter because reliablesession-proxy wasn't informed of lost connection
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The value is identified by OID, parent id and server object id. Any
                            // value, including one outside the declared range, is sent unchanged.
                            GetChannel().set_BoardProtrusion_Long(OID_Long, ParentId_Long,ServerObjectId, value);
                              // The old value is recorded before the assignment, so a rollback
                              // restores the value held before this set.
                              RollbackManager.Set(_fieldBoardProtrusion, PropertyId.PrinterClamping_BoardProtrusion, this);
                              // No event with OnChanged because "true" was specified in the service contract and the notification is coming
                                  _fieldBoardProtrusion = value;

                              // Marks the session alive again after the set succeeded.
                              SessionInstance.IsServiceAlive = true;
                              // break rather than return leaves only the retry loop, so the Commit
                              // below still runs.
                              break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                          {
                              Log4NetLogger.Logger.DoLog("PrinterClamping:double BoardProtrusion: Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                              throw;
                            }
                          }
                        }
                        // Commit is reached whenever the loop ends without an exception, whether
                        // or not the set call was made.
                        transactionScope.Commit();
                      }
                  }
                }
              }
          }
        #endregion

      #region "OnUpdated"
        /// <summary>
        /// Tells the service that the association stored in _aid changed. ServerObjectId is passed
        /// as both the first and the third argument, with ParentId_Long between them.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping.OnUpdatedAssociation()");
                }

                lock(LockObject)
              {
                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          // Try to ping adapter because reliablesession-proxy wasn't informed of lost connection
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                          continue;
                      }

                      // _aid is cast to int for the call. It keeps its default value unless a
                      // constructor that takes an AssociationId set it.
                      GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);

                      SessionInstance.IsServiceAlive = true;
                      return;
                  }
                  catch (System.ServiceModel.CommunicationException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                  }
                  catch (Exception e)
                  {
                      Log4NetLogger.Logger.DoLog("PrinterClamping.OnUpdatedAssociation(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                      throw;
                    }
                  }
              }
          }
      }
        #endregion

        #region "IProxy, Misc"
        // The GetChannel method returns the correct channel for the class.
        private IPrinterClamping GetChannel()
        {
            // The channel is looked up from SessionManager by interface name and session on each
            // call. It is not stored in a field.
            return SessionManager.GetChannel<IPrinterClamping>("IPrinterClamping",SessionInstance);
        }
        /// <summary>
        /// Gives callers of IProxy the same channel this class uses for its own calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        /// <summary>
        /// Runs after the object graph is deserialized. The proxy is bound to the session marked
        /// for deserialization, a resource object is re-entered in that session's static cache, and
        /// only then are the parent links restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object _object)
        {
            // Force instance
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // If no session was bound, the cache step is skipped, but the parents are still set.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long,this);
            }

            // Now set parent
            SetParentsAfterDeserialization();
        }
        #endregion

        #region "ProcessNotifications"
        /// <summary>
        /// Handles the creation of a child under this object by association id. Any other id goes
        /// to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The default label comes first, but in C# its position does not change which case
            // matches.
            switch (notificationCreate.AID_Int)
            {
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            case (int)AssociationId.PrinterClamping_m_spApc:
                  // A new proxy is made only when the field is empty or still holds OID 0. A child
                  // with a real OID is kept and the notification is ignored.
                  if (_fieldApc == null || _fieldApc.OID_Long == 0)
                  {
                    _fieldApc = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Apc>(SessionInstance, notificationCreate, this);
                  }
                break;
            case (int)AssociationId.PrinterClamping_m_spOts:
                  if (_fieldOts == null || _fieldOts.OID_Long == 0)
                  {
                    _fieldOts = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Ots>(SessionInstance, notificationCreate, this);
                  }
                break;
            }
        }
        /// <summary>
        /// Returns true when the deleted OID belongs to the Apc or Ots child. That child is removed
        /// from ServerParentNamed when there is one, and its field is set to null. Apc is tested
        /// before Ots and at most one child is removed per call. Any other OID goes to the custom
        /// handler, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldApc != null)
            {
                if (_fieldApc.OID_Long == nDeleteSubObjectOid)
                {
                    // With no named server parent, only the local field is cleared.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldApc);
                    }
                    _fieldApc = null;
                    return true;
                }
            }
            if (_fieldOts != null)
            {
                if (_fieldOts.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldOts);
                    }
                    _fieldOts = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet in order. SetVersionAndUpdate receives the packet's version together
        /// with the field by reference.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notifUpdatePacket in notificationUpdate.Packets)
            {
                int version = notifUpdatePacket.Version;
                // Unknown property ids go to OnCustomProcessUpdateNotification, so base classes
                // can handle their own properties.
                switch (notifUpdatePacket.PropertyId_Int)
                {
                default:
                    // CustomProcessUpdateNotification in base classes
                    OnCustomProcessUpdateNotification(notifUpdatePacket);
                    break;
                case (int)PropertyId.PrinterClamping_Apc:
                    // NewValue is cast straight to the field type. A packet whose value has
                    // another type throws InvalidCastException and stops the remaining packets.
                    SetVersionAndUpdate(PropertyId.PrinterClamping_Apc, version, ref _fieldApc, (Apc)notifUpdatePacket.NewValue);
                    break;
                case (int)PropertyId.PrinterClamping_Ots:
                    SetVersionAndUpdate(PropertyId.PrinterClamping_Ots, version, ref _fieldOts, (Ots)notifUpdatePacket.NewValue);
                    break;
                case (int)PropertyId.PrinterClamping_BoardProtrusion:
                    // Unboxing to double requires a boxed double. A boxed int or float would throw
                    // here.
                    SetVersionAndUpdate(PropertyId.PrinterClamping_BoardProtrusion, version, ref _fieldBoardProtrusion, (double)notifUpdatePacket.NewValue);
                    break;
                }
            }
        }
        #endregion

        #region "FindObject"
        /// <summary>
        /// Kept for callers with int OIDs. It widens the id to long and forwards the call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }
        /// <summary>
        /// The start message is logged only when debug is enabled, but the finally block logs the
        /// outcome every time. If InternalFindObject throws, result is still null, so "did not
        /// find" is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            if (Log4NetLogger.Logger.IsDebugEnabled)
            {
                Log4NetLogger.Logger.DoLog("Starting PrinterClamping[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The search order is set by InternalFindObject: this object, Apc and its subtree,
                // Ots and its subtree, then the hook.
                result = this.InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.FindObject(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion

        #region "FindObjectDeep"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper as FindObject, but inside a runtime context scope and forwarding to
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // The first match in the same order as InternalFindObject wins.
                    result = this.InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping.FindObjectDeep(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        Log4NetLogger.Logger.DoLog("PrinterClamping[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Log4NetLogger.Logger.DoLog("PrinterClamping[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        #endregion

        #region "InternalGetChildServerObjects"
        /// <summary>
        /// Adds the server objects below this proxy to the caller's dictionary. The count logged in
        /// finally includes entries that were in the dictionary before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary throws before anything is logged or walked.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The caller's level is passed on unchanged. The internal method adds one
                    // before it descends.
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception e)
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping.GetChildServerObjects(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        #endregion

        #region "InternalGetChildSubObjects"
        /// <summary>
        /// Fills the caller's list with this object and its eligible sub-objects. Nothing is logged
        /// on success.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // A null list was rejected above. An exception part way through leaves whatever
                // was already added in the list.
                this.InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.GetChildSubObjects(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "FindServerObject"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logs like FindObject, but searches by server object id through InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            if (Log4NetLogger.Logger.IsDebugEnabled)
            {
                Log4NetLogger.Logger.DoLog("Starting PrinterClamping[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.FindServerObject(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        #endregion

        #region "IsReferencedInHierarchy"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return  this.IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// The finally block logs the result every time. If the search throws, false is logged
        /// before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (RuntimeContextScope runtimeContextScope = new RuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool result = false;

                if (Log4NetLogger.Logger.IsDebugEnabled)
                {
                    Log4NetLogger.Logger.DoLog("Starting PrinterClamping[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    // The answer comes from InternalIsReferencedInHierarchy, which stops at the
                    // first match.
                    result = this.InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping.IsReferencedInHierarchy(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Log4NetLogger.Logger.DoLog("PrinterClamping[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
                }
            }
        }
        #endregion

        #region IUndo
        /// <summary>
        /// Only the first UndoProperty of the operation is read. For BoardProtrusion, the field is
        /// set back to the recorded value directly, after both values are logged. There is no
        /// service call and no transaction. Other ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
        UndoProperty secondaryUndoProperty = operation[0];
        PropertyId propId = secondaryUndoProperty.Id;
        object origValue = secondaryUndoProperty.Value;

            if (propId == PropertyId.PrinterClamping_BoardProtrusion)
            {
                Log4NetLogger.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldBoardProtrusion + "] Orig Value = [" + origValue + "].", "Undo");

                object curValue = _fieldBoardProtrusion;
                // The unboxing cast requires the recorded value to be a double. Any other boxed
                // type throws InvalidCastException.
                _fieldBoardProtrusion = (double)origValue;
                origValue = curValue;
            }
            else
            {
                origValue = OnCustomUndo(propId, origValue);
            }
        }
        #endregion

        #region "InternalFindObject"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Depth-first search that returns the first match. The order is this object, the Apc
        /// child, the Apc subtree, the Ots child, the Ots subtree, and finally
        /// OnInternalFindObject. For example, if Apc has OID 7 and nOid is 7, Apc is returned and
        /// Ots is never searched.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject result;
            try
            {
                if (OID_Long == nOid)
                {
                    result = this;
                    return result;
                }
                IObject internalFindObjectInstance = null;
                // A null child is skipped without error, so the search falls through to the next
                // child or the hook.
                if (_fieldApc != null)
                {
                    if (_fieldApc.OID_Long==nOid)
                    {
                        result = _fieldApc;
                        return result;
                    }
                    // The cast to InternalIObject lets the search continue into the child's own
                    // children.
                    internalFindObjectInstance = ((InternalIObject)_fieldApc).InternalFindObject(nOid);
                    if (internalFindObjectInstance != null)
                    {
                        result = internalFindObjectInstance;
                        return result;
                    }
                }
                if (_fieldOts != null)
                {
                    if (_fieldOts.OID_Long==nOid)
                    {
                        result = _fieldOts;
                        return result;
                    }
                    internalFindObjectInstance = ((InternalIObject)_fieldOts).InternalFindObject(nOid);
                    if (internalFindObjectInstance != null)
                    {
                        result = internalFindObjectInstance;
                        return result;
                    }
                }
                internalFindObjectInstance = OnInternalFindObject(nOid);
                result = internalFindObjectInstance;
                return result;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalFindObject(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "InternalFindObjectDeep"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Uses the same order and first-match rule as InternalFindObject, but recurses through
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject internalFindObjectDeepInstance = null;
                // A match on this object ends the search before any child is visited.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldApc != null)
                {
                    if (_fieldApc.OID_Long==nOid)
                    {
                        return _fieldApc;
                    }
                    internalFindObjectDeepInstance = ((InternalIObject)_fieldApc).InternalFindObjectDeep(nOid);
                    if (internalFindObjectDeepInstance != null)
                    {
                        return internalFindObjectDeepInstance;
                    }
                }
                if (_fieldOts != null)
                {
                    if (_fieldOts.OID_Long==nOid)
                    {
                        return _fieldOts;
                    }
                    internalFindObjectDeepInstance = ((InternalIObject)_fieldOts).InternalFindObjectDeep(nOid);
                    if (internalFindObjectDeepInstance != null)
                    {
                        return internalFindObjectDeepInstance;
                    }
                }
                internalFindObjectDeepInstance = OnInternalFindObjectDeep(nOid);
                return internalFindObjectDeepInstance;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalFindObjectDeep(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "InternalFindServerObject"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the other searches, it compares no ids itself. It asks Apc, then Ots, then the
        /// hook, and returns the first non-null answer, or null.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject internalFindServerObjectInstance = null;
                if (_fieldApc != null)
                {
                    internalFindServerObjectInstance = ((InternalIObject)_fieldApc).InternalFindServerObject(nServerObjectId);
                    if (internalFindServerObjectInstance != null)
                    {
                        return internalFindServerObjectInstance;
                    }
                }
                if (_fieldOts != null)
                {
                    internalFindServerObjectInstance = ((InternalIObject)_fieldOts).InternalFindServerObject(nServerObjectId);
                    if (internalFindServerObjectInstance != null)
                    {
                        return internalFindServerObjectInstance;
                    }
                }
                internalFindServerObjectInstance = OnInternalFindServerObject(nServerObjectId);
                return internalFindServerObjectInstance;
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalFindServerObject(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "InternalGetChildServerObjects"
        /// <summary>
        /// Collects server objects below this proxy by walking the non-resource children and then
        /// the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending. Called with 2, both Apc and Ots
                // receive 3, and so does the hook.
                nHierarchyLevel++;

                if (_fieldApc != null)
                {
                    // Resource children and everything below them are left out.
                    if (!_fieldApc.IsResourceObject)
                    {
                        ((InternalIObject)_fieldApc).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldOts != null)
                {
                    if (!_fieldOts.IsResourceObject)
                    {
                        ((InternalIObject)_fieldOts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalGetChildServerObjects(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "InternalGetChildSubObjects"
        /// <summary>
        /// Adds this object first, then walks the children that are neither resource nor named
        /// objects, and runs the hook last. Resource and named children and their subtrees are left
        /// out of the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, so the list is never empty after a successful
                // call.
                childObjects.Add(this);

                if (_fieldApc != null)
                {
                    if (!_fieldApc.IsResourceObject && !_fieldApc.IsNamedObject)
                    {
                        ((InternalIObject)_fieldApc).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldOts != null)
                {
                    if (!_fieldOts.IsResourceObject && !_fieldOts.IsNamedObject)
                    {
                        ((InternalIObject)_fieldOts).InternalGetChildSubObjects(childObjects);
                    }
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalGetChildSubObjects(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region "InternalIsReferencedInHierarchy"
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Uses the same order as InternalFindObject. It returns true on the first OID match, and
        /// otherwise the answer from OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldApc != null)
                {
                    if (_fieldApc.OID_Long==nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldApc).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldOts != null)
                {
                    if (_fieldOts.OID_Long==nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldOts).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Log4NetLogger.Logger.DoLog("PrinterClamping.InternalIsReferencedInHierarchy(): Got exception!", Log4NetLogger.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
