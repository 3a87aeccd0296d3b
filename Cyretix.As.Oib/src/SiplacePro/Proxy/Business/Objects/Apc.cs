/*
 * Keeps a client-side copy of one Apc object's four settings (clamp mode, snugging force, clamp
 * pressure and vacuum tooling whilst snugging) and mirrors each change to a remote service reached
 * through GetChannel. Constructors and Reload fetch a data contract from the service and pass it
 * to LoadData, which fixes the OID, registers the object in the session's caches and copies the
 * fields. The notification-based constructors fill the fields through ProcessUpdateNotification
 * instead. Each property setter sends the new value to the service first, then records the old
 * value with RollbackManager so that IUndo.Undo can swap it back, and only then changes the field.
 * Every service call runs in the same retry loop under LockObject, which checks that the session
 * is alive and passes communication and socket errors to ReliableChannelHelper together with a
 * shared retry count.
 */
#region ***** Using Directives *****
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataNoti = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region ***** Class Declarations/Constructors/Destructors ***** 
    #region ***** Apc *****

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Tool Generated Code.")]
    [Serializable]
    public sealed partial class Apc : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback
        // ReSharper disable once ClassTooBig
    {
        #endregion
    #endregion ***** Class Declarations/Constructors/Destructors ***** 





    #region ***** Deserialization Callback ***********************************     
    /// <summary>
    /// Runs once the object graph has been deserialized, and rebuilds the links that serialization
    /// does not carry: the session, the cache entry and the parents.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session is attached first, because the next check reads _session; if it is still null,
      // the cache registration is skipped.
      SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
      // Only resource objects go into the static non-server cache, which matches what LoadData
      // does for them at load time.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      // Parent links are restored last, after the object has been registered in the cache.
      SetParentsAfterDeserialization();
    }
    #endregion ***** Deserialization Callback ***** 
                
        #region ***** Fields *****
            /// <summary>
            /// Holds the enum's zero value until LoadData or an update notification sets it; the
            /// DefaultValue attribute on ClampMode does not assign this field.
            /// </summary>
            private ProxyBizTypes.PrinterClampMode _fieldClampMode;
      
            private ProxyBizTypes.VacuumToolingWhilstSnugging _fieldVacuumToolingWhilstSnugging;
      
            /// <summary>
            /// Starts at 25, the value named in SnuggingForce's DefaultValue attribute, so objects
            /// built without data (the association-only constructor) report it.
            /// </summary>
            private int _fieldSnuggingForce = 25;
      
            /// <summary>
            /// Starts at 2, matching ClampPressure's DefaultValue; because it is a double, the
            /// setter compares with Equals rather than ==.
            /// </summary>
            private double _fieldClampPressure = 2;
        #endregion
      
      

#region ***** Constructors *****
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use Apc(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Apc(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Apc()
        {
            // Runs without a session argument, so SessionInstance here is whatever the
            // parameterless base constructor provides; it asks the service to create a new Apc and
            // loads the returned data.
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Apc()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc()");
                }

                // Counts spent attempts; it changes here only through the ref parameters of
                // ForceCheckAlive and HandleCommunicationError.
                int nRetryAttempts = 0;
                #pragma warning disable 618
                // LoadData locks the same object again, which works because a C# lock is reentrant
                // on the thread that already holds it.
                lock (LockObject)
                {
                    // The loop runs only while the count stays under the session's
                    // MaxNumberOfRetryAttempts; a successful call leaves through break.
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session reports the service down and is not initializing,
                            // this pass runs a liveness check instead of the call, and continue
                            // re-tests the retry limit before the next try.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // Create returns the server's data contract for the new object, and
                            // LoadData turns it into this proxy's OID, cache entries and field
                            // values.
                            LoadData(GetChannel().Create());
                            // A successful call marks the service alive, so later calls skip the
                            // liveness check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures go to the helper, which receives the retry
                            // count by ref; the loop then tries again while the count is under the
                            // limit.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown, which ends construction.
                            Logger.DoLog("Apc(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                #pragma warning restore 618
            }
        }

        /// <summary>
        /// ** Internal: Do not call from customer applications. **
        /// </summary>
        public Apc(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Runs the same create-and-load sequence as the parameterless constructor, but against
            // the session that is passed in and handed to the base class.
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Apc(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc()");
                }

                int nRetryAttempts = 0;

                // The lock covers every retry, so the liveness check, the call and the load happen
                // as one step for callers that share LockObject.
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Apc(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a proxy from data the server has already sent for a child of parent; no service
        /// call is made.
        /// </summary>
        internal Apc(DataBiz.Apc data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // The parent is set before loading, and the object is added to the parent-related
            // cache only after LoadData has fixed its OID; this overload passes true as the second
            // argument, while the other internal constructors pass false.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Works like the previous constructor, and also stores the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal Apc(DataBiz.Apc data, ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification pushed by the server; no service call is made.
        /// </summary>
        internal Apc(ProxyArch.Interfaces.IObject parent, DataNoti.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Apc);

            // The notification may carry initial property values; they go through the same switch
            // used for live update notifications, so any property not present keeps its field
            // initializer.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded directly, because no LoadData runs on this path.
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy for an association without loading data, so the fields keep their
        /// initial values: snugging force 25, clamp pressure 2 and both enums at zero.
        /// </summary>
        internal Apc(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Apc);
            _aid = aid;

            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
        }
#endregion

#region ***** LoadData *****
        /// <summary>
        /// Called with the common data base type; anything that is not a DataBiz.Apc, including
        /// null, is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataBiz.Apc dataObj = data as DataBiz.Apc;
            if (dataObj != null)
            {
                LoadData(dataObj);
            }
        }

        /// <summary>
        /// Copies a server data contract into this proxy and is used by the constructors, Reload
        /// and LoadDataFromBase. A null argument throws at the first read of data.OID_Long.
        /// </summary>
        internal void LoadData(DataBiz.Apc data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is not loaded again, so later calls,
                // Reload included, leave its fields as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading Apc with OID: {0}", data.OID_Long);
                
                // IsLoaded is cleared for the length of the load and set again only at the end; if
                // a step throws, the object stays marked as not loaded.
                IsLoaded = false;

                // A negative OID with an entry in the session's MapOids is replaced by the mapped
                // value, and the data contract is changed as well. For example, data with OID -7
                // and a mapping from -7 to 1234 gives this object OID 1234; a negative OID without
                // a mapping is kept.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base class loads the common fields before the object is registered as newly
                // created under the OID fixed above.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The enum values are cast straight from the integers in the data; C# accepts a
                // cast of any int, so an undefined number is stored as it is.
                _fieldClampMode = (ProxyBizTypes.PrinterClampMode)data.ClampMode_Int;
                
                _fieldSnuggingForce = data.SnuggingForce;
                
                _fieldClampPressure = data.ClampPressure;
                
                _fieldVacuumToolingWhilstSnugging = (ProxyBizTypes.VacuumToolingWhilstSnugging)data.VacuumToolingWhilstSnugging_Int;
                

                // Resource objects are also kept in the static non-server cache, the same cache
                // the deserialization callback fills.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Apc);
                // OnLoadDataComplete runs before IsLoaded becomes true, so any code it calls still
                // sees the object as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

#region ***** Reload *****
        /// <summary>
        /// Fetches the current state from the service and applies it through LoadData, inside the
        /// same locked retry loop as the constructors.
        /// </summary>
        public override void Reload()
        {
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc.Reload()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            DataBiz.Apc m_objReloaded;

                            // The OID, the parent id and the server object id identify this object
                            // on the service side; every setter sends the same three values.
                            m_objReloaded = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // For a resource object that is already loaded, LoadData returns at
                            // its first check, so the fetched values are not copied.
                            LoadData(m_objReloaded);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Apc.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
#endregion
#region ***** ClampMode *****
        /// <summary>
        /// The DefaultValue attribute only describes a default; the field itself starts at the
        /// enum's zero value.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.PrinterClampMode.Snug)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public ProxyBizTypes.PrinterClampMode ClampMode
        {
            get
            {
                return _fieldClampMode;
            }

            set
            {
                using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterClampMode ClampMode"))
                {
                    // An unchanged value returns before any transaction, service call or rollback
                    // record is made.
                    if (_fieldClampMode == value)
                    {
                        return;
                    }

                    // The transaction spans the service call; Commit below is reached only if no
                    // exception leaves the loop, and otherwise the scope is disposed without it.
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                        
                          // This is the same retry loop as in the constructors: a liveness check
                          // when the service is marked down, and the helper for communication and
                          // socket errors.
                          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                              }

                              // The service is updated first, with the enum sent as its integer
                              // value; if this call throws, neither the rollback record nor the
                              // field changes.
                              GetChannel().set_ClampMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                              // The previous value is recorded under this property id, so that
                              // IUndo.Undo can later swap it back into _fieldClampMode.
                              RollbackManager.Set(_fieldClampMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampMode, this);
                              _fieldClampMode = value;
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (CommunicationException ex)
                            {
                              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                              Logger.DoLog("Apc:ProxyBizTypes.PrinterClampMode ClampMode: Got exception!", Logger.LogLevel.Error, ex);
                              throw;
                            }
                          }
                        }

                        // If the loop ends at the retry limit without a successful call, Commit
                        // still runs here and the field keeps its old value.
                        transactionScope.Commit();
                    }
                }
            }
    }

#endregion

#region ***** SnuggingForce *****
        /// <summary>
        /// RangeValue states a range of 20 to 60; the setter sends the value to the service without
        /// checking that range itself.
        /// </summary>
        [ProxyArch.Attributes.RangeValue( 20, 60)]
        [System.ComponentModel.DefaultValue(25)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public int SnuggingForce
        {
            get
            {
                return _fieldSnuggingForce;
            }

            set
            {
                using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("set_int SnuggingForce"))
                {
                    if (_fieldSnuggingForce == value)
                    {
                        return;
                    }

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                        
                          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                              }

                              // The order is the same as in ClampMode: the service call, then the
                              // rollback record of the old force, then the field.
                              GetChannel().set_SnuggingForce_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                              RollbackManager.Set(_fieldSnuggingForce, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_SnuggingForce, this);
                              _fieldSnuggingForce = value;
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (CommunicationException ex)
                            {
                              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                              Logger.DoLog("Apc:int SnuggingForce: Got exception!", Logger.LogLevel.Error, ex);
                              throw;
                            }
                          }
                        }

                        // Commit is reached only when no exception escaped the loop above.
                        transactionScope.Commit();
                    }
                }
            }
    }

#endregion

#region ***** ClampPressure *****
        /// <summary>
        /// RangeValue states a range of 0.1 to 500.0; as with SnuggingForce, this setter does no
        /// range check of its own.
        /// </summary>
        [ProxyArch.Attributes.RangeValue( 0.1, 500.0)]
        [System.ComponentModel.DefaultValue(2)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double ClampPressure
        {
            get
            {
                return _fieldClampPressure;
            }

            set
            {
                using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("set_double ClampPressure"))
                {
                    // Equals is used instead of ==. NaN.Equals(NaN) is true while NaN == NaN is
                    // false, so assigning NaN a second time makes no second service call; for
                    // ordinary values such as 2.0 against 2, both comparisons say equal.
                    if (_fieldClampPressure.Equals(value))
                    {
                        return;
                    }

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                        
                          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                              }

                              // A double needs no conversion here, unlike the enum setters, which
                              // send (int)value.
                              GetChannel().set_ClampPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                              RollbackManager.Set(_fieldClampPressure, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_ClampPressure, this);
                              _fieldClampPressure = value;
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (CommunicationException ex)
                            {
                              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                              Logger.DoLog("Apc:double ClampPressure: Got exception!", Logger.LogLevel.Error, ex);
                              throw;
                            }
                          }
                        }

                        transactionScope.Commit();
                    }
                }
            }
    }

#endregion

#region ***** VacuumToolingWhilstSnugging *****
        /// <summary>
        /// As with ClampMode, the field starts at the enum's zero value whatever this attribute
        /// says.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.VacuumToolingWhilstSnugging.PostSnug)]
        [ProxyArch.Attributes.Documentation("")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public ProxyBizTypes.VacuumToolingWhilstSnugging VacuumToolingWhilstSnugging
        {
            get
            {
                return _fieldVacuumToolingWhilstSnugging;
            }

            set
            {
                using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.VacuumToolingWhilstSnugging VacuumToolingWhilstSnugging"))
                {
                    if (_fieldVacuumToolingWhilstSnugging == value)
                    {
                        return;
                    }

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                        
                          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                          {
                            try
                            {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                              {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                              }

                              // The enum is sent as an int, as in ClampMode; the rollback record
                              // and the field change follow only after the service call returns.
                              GetChannel().set_VacuumToolingWhilstSnugging_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                              RollbackManager.Set(_fieldVacuumToolingWhilstSnugging, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Apc_VacuumToolingWhilstSnugging, this);
                              _fieldVacuumToolingWhilstSnugging = value;
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                            catch (CommunicationException ex)
                            {
                              ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                              Logger.DoLog("Apc:ProxyBizTypes.VacuumToolingWhilstSnugging VacuumToolingWhilstSnugging: Got exception!", Logger.LogLevel.Error, ex);
                              throw;
                            }
                          }
                        }

                        transactionScope.Commit();
                    }
                }
            }
    }

#endregion

#region ***** OnUpdatedAssociation *****
        /// <summary>
        /// Reports the current association id to the service after the association changes, using
        /// the same retry loop; no transaction or rollback record is involved.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Apc.OnUpdatedAssociation()");
                }

                int nRetryAttempts = 0;

                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // _aid is cast to int for the call; it holds the value set by an
                            // aid-taking constructor, or its default when another constructor
                            // built the object.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Apc.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
#endregion
    }
}
