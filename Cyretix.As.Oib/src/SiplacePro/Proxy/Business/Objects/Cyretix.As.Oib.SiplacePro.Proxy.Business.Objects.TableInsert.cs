/*
 * Client-side proxy for a table insert object held by a remote service. Each property read,
 * property write and operation is forwarded over a channel fetched from SessionManager, inside a
 * shared retry loop that checks service liveness and hands communication and socket failures to
 * ReliableChannelHelper. Instances come from a service-side Create, from a data contract, from a
 * create notification, or bare for undo and redo; the internal paths attach the parent and
 * register the object in the parent's sub-object cache. LoadData is the common fill step that
 * remaps negative OIDs, updates the session caches and sets IsLoaded. Writes run inside a
 * TransactionScope that is committed before the parent StationLocation or business rules are
 * reloaded, and the find methods wrap Internal* helpers with logging and defer to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class <c>TableInsert</c> encapsulates the SiplacePro <c>TableInsert</c> class.
    /// </summary>
    [Serializable()]
    public sealed class TableInsert : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
            {
            /// <summary>
            /// Method <c>OnAssignTableBusinessRuleCheck</c> checks specified business rules.
            /// </summary>
            private void OnAssignTableBusinessRuleCheck(Table newVal)
            {
                // Every argument, null included, leads to the same BusinessRuleReload call;
                // AssignTable calls this only after its transaction scope has been committed and
                // disposed.
                BusinessRuleReload(); // AssignTable
            }

            /// <summary>
            /// Method <c>OnBusinessRuleCheckSetTableInsertType</c> checks specified business rules.
            /// </summary>
            private void OnBusinessRuleCheckSetTableInsertType()
            {
                // affects parent navigation tree node 'StationLocations' 
                StationLocation parentAsStationLocation = Parent as StationLocation;
                // Only a StationLocation parent is refreshed; any other parent type or a null
                // Parent makes the as-cast yield null and nothing happens. The parent is reloaded
                // to pick up cross relations, then registered with RequiresReloadOnRollback so the
                // session reloads it again if the change is rolled back.
                if (parentAsStationLocation != null) {
                    // Reload parent Object to get cross relations
                    parentAsStationLocation.Reload();
                    // Register Object for Rollback-Redo
                    SessionInstance.RequiresReloadOnRollback(parentAsStationLocation);
                }
            }
            /// <summary>
            /// Method <c>OnBusinessRuleCheckSetTable</c> checks specified business rules.
            /// </summary>
            private void OnBusinessRuleCheckSetTable()
            {
                // affects parent navigation tree node 'StationLocations' 
                StationLocation parentAsStationLocation = Parent as StationLocation;
                // Same parent refresh as the insert-type rule, run after the Table setter has
                // committed; a parent that is not a StationLocation is left untouched.
                if (parentAsStationLocation != null) {
                    // Reload parent Object to get cross relations
                    parentAsStationLocation.Reload();
                    // Register Object for Rollback-Redo
                    SessionInstance.RequiresReloadOnRollback(parentAsStationLocation);
                }
            }
                /// <summary>
                /// Method <c>OnDeserialization</c> is needed to set Session Instance and parents.
                /// </summary>
                void IDeserializationCallback.OnDeserialization(object sender)
                {
                    // The session is bound before anything else because the cache step below tests
                    // _session; when no session is available there, static registration is skipped
                    // instead of failing.
                    this.SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);
                    # region Support for UI-Editable Objects
                    // instantiating new TableInsert; register it in Static Object-Cache
                    if ((_session != null) && (IsResourceObject == true)) {
                        // Only resource objects go into the static non-server cache, keyed by
                        // OID_Long, matching the registration LoadData performs for resource
                        // objects it loads.
                        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    # endregion
                    // Parents are restored last, once session and cache registration are in place.
                    this.SetParentsAfterDeserialization();
                }

            /// <summary>
            /// Constructor <c>TableInsert</c> will instantiate new TableInsert based on a new Created TableInsert Object.
            /// </summary>
            /// <remarks>This is an obsolete constructor, please use the constructor that takes the Session instance as the input parameter as this one only works when connected to one SPI Adapter.</remarks>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableInsert(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public TableInsert() {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting TableInsert()");
                }
                // retryCount is passed by reference to both ForceCheckAlive and
                // HandleCommunicationError, so whatever count they record decides when the loop
                // ends. For example, with MaxNumberOfRetryAttempts of 3 the body only runs while
                // the count is 0, 1 or 2.
                int retryCount = 0;   // track number of retries
                // The whole create-and-load runs under LockObject, so other members of this
                // instance that lock the same object cannot interleave with it.
                lock (LockObject) // Takes care of thread-safety 
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // The service is called only when it is marked alive or the session is
                            // still initializing; otherwise the helper re-checks liveness and the
                            // loop runs again without leaving.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            } else { 
                                // Create asks the service for a new table insert, and the returned
                                // data goes through LoadData, which sets the OID and caches this
                                // instance; marking the service alive and returning ends the loop
                                // on the first success.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            // Communication and socket failures are handed to the helper together
                            // with the counter instead of being rethrown here, so another pass can
                            // follow until the limit is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } 
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } 
                        catch (Exception exc) {
                            // Any other exception type is logged and rethrown at once, with no
                            // retry.
                            Logger.DoLog("TableInsert(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    } 
                }
            }

            /// <summary>
            /// Constructor <c>TableInsert</c> will instantiate new TableInsert based on a new Created TableInsert Object.
            /// </summary>
            public TableInsert(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting TableInsert(ProxyArch.Session session)");
                }
                // Same retry pattern as the parameterless constructor, but it uses the session
                // passed to the base constructor instead of the one the parameterless base
                // constructor supplies.
                int retryCount = 0;   // track number of retries
                lock (LockObject) // Takes care of thread-safety 
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            } else { 
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } 
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } 
                        catch (Exception exc) {
                            Logger.DoLog("TableInsert(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    } 
                }
            }
             
             
             /// <summary>
             /// Constructor <c>TableInsert</c> will instantiate new TableInsert based on the TableInsert Data Class.
             /// </summary>
             internal TableInsert(Data.Business.Objects.TableInsert data, ProxyArchInterfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
             {
                 // Setup the Parent property of this Object 
                 SetParent(parent, false, true);
                 // No service call is made because the data contract is already in hand; the
                 // parent is set first, then the data is loaded, then the object is added to the
                 // parent's sub-object cache.
                 LoadData(data);
                 AddToServerObjectSubObjectCache(parent);


             }

             /// <summary>
             /// Constructor <c>TableInsert</c> will instantiate new TableInsert based on the TableInsert Data Class.
             /// </summary>
             internal TableInsert(Data.Business.Objects.TableInsert data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
             {
                 // Setup the Parent property and Association ID of this Object 
                 SetParent(parent, false, true);
                 LoadData(data);
                 // _aid is stored after loading; OnUpdatedAssociation later sends it to the
                 // service as an int, so objects built through this overload carry their
                 // association ID.
                 _aid = aid;
                 AddToServerObjectSubObjectCache(parent);


             }

             /// <summary>
             /// Constructor <c>TableInsert</c> will instantiate new TableInsert based on the TableInsert Notification.
             /// </summary>
             internal TableInsert(ProxyArchInterfaces.IObject parent, Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
             {
                 // Setup the Parent property of this Object 
                 SetParent(parent, false, true);
                 // Update Object Type
                 this.UpdateObjectType(ProxyTypes.ObjectType.TableInsert);
                 // A create notification may carry an initial update; when it is present its
                 // packets are applied through ProcessUpdateNotification, and when it is null the
                 // object keeps the state set up so far.
                 if (notificationCreate.NotificationUpdate != null) {
                     // If create notification contains update notification, then process update notification
                    this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
                 }
                 // IsLoaded is set without any LoadData call, so a later LoadData on a resource
                 // object returns early instead of overwriting this state.
                 IsLoaded = true;
                 AddToServerObjectSubObjectCache(parent);
            }
             
             /// <summary>
             /// Constructor <c>TableInsert</c> will instantiate new TableInsert for Undo/Redo purpose only. DO NOT USE ANYWHERE ELSE.
             /// </summary>
             internal TableInsert(ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
             {
                 // Setup the Parent property and Association ID of this Object 
                 SetParent(parent, false, true);
                 // Update Object Type
                 this.UpdateObjectType(ProxyTypes.ObjectType.TableInsert);
                 // No data is loaded and no service call is made; the undo and redo code gets an
                 // object with only parent, type and association ID, already flagged as loaded.
                 _aid = aid;
                 IsLoaded = true;
                 AddToServerObjectSubObjectCache(parent);
             }

             /// <summary>
             /// Method <c>LoadDataFromBase</c> will be used to specify datatype.
             /// </summary>
             internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
             {
                 // Data of any other type makes the as-cast yield null and is ignored without an
                 // exception.
                 Data.Business.Objects.TableInsert derivedDataClass = data as Data.Business.Objects.TableInsert;
                 if (derivedDataClass != null) {
                     LoadData(derivedDataClass);
                 }
             }

             /// <summary>
             /// Method <c>LoadData</c> will load data for TableInsert properties.
             /// </summary>
             internal void LoadData(Data.Business.Objects.TableInsert data)
             {
                 // The lock is held for the whole load, so members that also lock LockObject never
                 // see the object halfway through, with IsLoaded still false.
                 lock (this.LockObject)
                 {
                     Logger.DoLog("Loading TableInsert with OID: {0}", data.OID_Long);
                    // A resource object is filled only once; later loads, including those from
                    // Reload, leave its current state untouched.
                    if (IsLoaded == true && IsResourceObject) {
                        // do not load  from service after it has been loaded
                        return;
                    }
                    // IsLoaded stays false until every step below has finished, so an exception
                    // part way through leaves the object marked as not loaded.
                    IsLoaded = false;
                    // check if new OID is assigned ... replace it ...
					if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						// A negative OID that has an entry in MapOids is replaced by the mapped
						// value, and the incoming data object itself is changed. For example, data
						// with OID -5 and MapOids[-5] = 1042 is loaded and cached as 1042; an
						// unmapped negative OID is kept as it is.
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
                    // Set corresponding OID
                    SetOid(data.OID_Long);
                    // base.LoadData runs after SetOid so it sees the final OID, and the instance
                    // is then registered as newly created under that same OID.
                    base.LoadData(data);
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    #region Support for UI-Editable Objects
                    // loading TableInsert; register it in Static Object-Cache
                    if (IsResourceObject) {
                        // Resource objects are also placed in the static non-server cache, the
                        // same registration done after deserialization.
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    #endregion
                    // Update Object Type
                    UpdateObjectType(ProxyTypes.ObjectType.TableInsert);
                    // OnLoadDataComplete runs after caching and the type update, and IsLoaded
                    // turns true only once it returns.
                    OnLoadDataComplete(data);
                    IsLoaded = true;
                }
             }

             /// <summary>
             /// Method <c>Reload<c/> will call Service Method Reload(<c>OID</c>) to Reload all data for TableInsert.
             /// </summary>
             public override void Reload() 
             { 
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting TableInsert.Reload()");
                }
                 // Fetches fresh data using OID_Long, ParentId_Long and ServerObjectId together;
                 // for a resource object that is already loaded, LoadData ignores the result.
                 int retryCount = 0; // track number of retries
                 lock (LockObject) // Takes care of thread-safety 
                 {
                     while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                     {
                         try
                         {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            } else { 
                                Data.Business.Objects.TableInsert data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                         }
                         catch (System.ServiceModel.CommunicationException ex) {
                             ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                         }             
                         catch (System.Net.Sockets.SocketException ex) {
                             ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                         }
                        catch (Exception exc) {
                            Logger.DoLog("TableInsert.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                     } 
                 }
             }


                // ITableInsert.TableInsertType
                // -------------------------

                [DefaultValueAttribute(ProxyBizTypes.TableInsertTypeId.Undefined)]
                [Documentation("Sets the type of the table insert. Specifies the current insert type of the location.")]
                [Lookup("AllowedTableInsertsForCurrentTable")]
                [Model (false)]    
                public ProxyBizTypes.TableInsertTypeId TableInsertType
                {
                    get
                    {
                        // Undefined is what the getter returns if the loop ends with no successful
                        // read. A successful read casts the service's int straight to the enum
                        // with no range check, so an unknown number becomes an unnamed enum value.
                        ProxyBizTypes.TableInsertTypeId tableInsertType = ProxyBizTypes.TableInsertTypeId.Undefined;
                        int retryCount = 0; // track number of retries
                        lock (LockObject) // Takes care of thread-safety 
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    } else {
                                        tableInsertType = (ProxyBizTypes.TableInsertTypeId)GetChannel().get_TableInsertType_Int_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // break instead of return sends control to the single
                                        // return after the lock block.
                                        break;
                                    }      
                                }     
                                catch (System.ServiceModel.CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }             
                                catch (System.Net.Sockets.SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("TableInsert:ProxyBizTypes.TableInsertTypeId TableInsertType: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            } 
                        }
                        return tableInsertType;  
                    }
                    set
                    {
                        // The write runs inside a TransactionScope so it is treated as one action;
                        // Commit is called after the retry loop, and the parent refresh runs only
                        // after the scope is disposed.
                        using (ProxyArchObjects.TransactionScope tLocal = new ProxyArchObjects.TransactionScope (SessionInstance)) {
                            int retryCount = 0; // track number of retries
                            lock (LockObject) // Takes care of thread-safety 
                            {

                                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                                {
                                    try
                                    {
                                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        } else { 
                                            // The enum goes over as its int value, the reverse of
                                            // the cast in the getter.
                                            GetChannel().set_TableInsertType_Int_Long(OID_Long,ParentId_Long,ServerObjectId,(int)value);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }             
                                    catch (System.Net.Sockets.SocketException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }
                                    catch (Exception exc) {
                                        Logger.DoLog("TableInsert:ProxyBizTypes.TableInsertTypeId TableInsertType: Got exception!", Logger.LogLevel.Error, exc);
                                        throw;
                                    }
                                } 
                            }
                            tLocal.Commit();
                        }
                        // Runs outside both the transaction and the lock, so the parent
                        // StationLocation reload is not part of the committed action.
                        OnBusinessRuleCheckSetTableInsertType();
                    }
                }


                // ITableInsert.Table
                // -------------------------

                [Documentation("Get/Set the table assigned to this station location. This method extends the Table property so it also includes a set method.")]
                [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
                [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
                [DefaultValueAttribute(null)]
                [Model (false)]    
                public ProxyBizObjects.Table Table
                {
                    get
                    {
                        // Stays null when the service reports no table, or if the loop ends with
                        // no successful read.
                        ProxyBizObjects.Table table = null;
                        int retryCount = 0; // track number of retries
                        lock (LockObject) // Takes care of thread-safety 
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    } else {
                                        // A null contract leaves table null; otherwise
                                        // ObjectInstanceHelper.GetOrCreateServer turns the
                                        // contract into a Table proxy within this session.
                                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data = GetChannel().get_TableNi_Long(OID_Long,ParentId_Long,ServerObjectId);
                                        if (data != null) {
                                            table = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, ProxyBizObjects.Table>(SessionInstance, data);
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }      
                                }
                                catch (System.ServiceModel.CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }             
                                catch (System.Net.Sockets.SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("TableInsert:ProxyBiz.Table Table: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            } 
                        }
                        return table;  
                    }
                    set
                    {
                        // Reading this.Table costs a service round trip before any write.
                        // Assigning an equal table, or null over null, returns early with no
                        // transaction, no service call and no parent refresh.
                        ProxyBizObjects.Table currentTable = this.Table;
                        if ((currentTable != null && currentTable.Equals(value)) || (currentTable == null && value == null)) {
                            return;
                        }
                        // Validation runs before the transaction scope opens and before any
                        // service call is made.
                        base.ValidateObjectSessionInstances(value);
                        using (ProxyArchObjects.TransactionScope tLocal = new ProxyArchObjects.TransactionScope (SessionInstance)) {
                            int retryCount = 0; // track number of retries
                            lock (LockObject) // Takes care of thread-safety 
                            {

                                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                                {
                                    try
                                    {
                                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        } else { 
                                            // A non-null table is sent by reference through its
                                            // OID_Long, while clearing goes through a separate
                                            // operation with null, so the two cases reach
                                            // different service calls.
                                            if (value != null) {
                                                GetChannel().set_TableRef_Long(OID_Long,ParentId_Long,ServerObjectId, value.OID_Long);
                                            } else {
                                                GetChannel().set_Table_Long(OID_Long,ParentId_Long,ServerObjectId, null);
                                            }
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }      
                                    }
                                    catch (System.ServiceModel.CommunicationException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }             
                                    catch (System.Net.Sockets.SocketException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }
                                    catch (Exception exc) {
                                        Logger.DoLog("TableInsert:ProxyBiz.Table Table: Got exception!", Logger.LogLevel.Error, exc);
                                        throw;
                                    }
                                } 
                            }
                            tLocal.Commit();
                        }
                        // The parent StationLocation is refreshed only after an actual change,
                        // because the early return above skips this step.
                        OnBusinessRuleCheckSetTable();
                    }
                }
             /// <summary>
             /// Method <c>GetStaticTable</c> will call Service Method GetStaticTable(<c>OID</c>).
             /// </summary>
             public ProxyBizObjects.StaticTable GetStaticTable()
             {
                 try
                 {
                     // Unlike the property members, the inner try below has no catch-all; other
                     // exceptions fall to the outer catch, which logs them and rethrows.
                     ProxyBizObjects.StaticTable staticTable = null;
                     Data.Business.Objects.StaticTable data = null;
                     int retryCount = 0; // track number of retries
                     lock (LockObject) // Takes care of thread-safety 
                     {
                         while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                         {
                             try
                             {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    data = GetChannel().GetStaticTable_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                             }
                             catch (System.ServiceModel.CommunicationException ex) {
                                 ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                             }             
                             catch (System.Net.Sockets.SocketException ex) {
                                 ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                             }
                         } 
                     }
                     // data stays null when the service returns null or the loop ends with no
                     // successful call, and the method then returns null. Otherwise the static
                     // table is obtained as a non-server object, with this TableInsert passed
                     // along to the helper.
                     if (data != null)
                     {
                         staticTable = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable, StaticTable>(SessionInstance, data, this, true);
                     }
                     return staticTable; 
                 }
                 catch (Exception exc) {
                     Logger.DoLog("TableInsert.GetStaticTable(): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                 }
             }
                /// <summary>
                /// Method <c>AssignTable</c> sets specified property to service.
                /// </summary>
                public void AssignTable(ProxyBizObjects.Table newVal)
                {
                    try
                    {
                        // null maps to an empty Nullable<long>, so the service receives no ID;
                        // otherwise the table's OID is sent, for example 300 for a table whose
                        // OID_Long is 300.
                        System.Nullable<long> newValId = newVal == null ? new System.Nullable<long>() : newVal.OID_Long;
                        // Since we might be changing the Parent of this Object we put the method in the context
                        // of a Transaction to make it is treated as one action
                        using (ProxyArchObjects.TransactionScope tLocal = new ProxyArchObjects.TransactionScope (SessionInstance))
                        {
                            int retryCount = 0; // track number of retries
                            lock (LockObject) // Takes care of thread-safety 
                            {
                                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
                                {
                                    try
                                    {
                                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        } else { 
                                            // Unlike the Table setter, there is no check against
                                            // the current table, so assigning the same table again
                                            // still calls the service.
                                            GetChannel().AssignTable_Long(OID_Long,ParentId_Long,ServerObjectId,  newValId);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }             
                                    catch (System.Net.Sockets.SocketException ex) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                    }
                                }
                            }
                            // Do commit transaction so all actions needed between begin and commit will be treated together
                            tLocal.Commit();
                        }
                        // The rule check runs after the transaction has been committed and
                        // disposed, and on every successful path through the method.
                        OnAssignTableBusinessRuleCheck(newVal);
                    }
                    catch (Exception exc) {
                        // Exceptions from the retry loop, the commit or the rule check all end up
                        // here and are logged once before being rethrown.
                        Logger.DoLog("TableInsert.AssignTable(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
             /// <summary>
             /// Method <c>OnUpdatedAssociation</c> updates Parent property to service...
             /// </summary>	
			protected override void OnUpdatedAssociation()
			{
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting TableInsert.OnUpdatedAssociation()");
                }
				int retryCount = 0;   // track number of retries
				lock ( LockObject ) // Takes care of thread-safety 
				{
					while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts) 
					{
						try 
						{
							if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							} else { 
								// The stored association ID goes over as an int; of the
								// constructors in this class, only the two that take an
								// AssociationId set _aid.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (System.ServiceModel.CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						} 					
						catch (System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception exc) {
							Logger.DoLog("TableInsert.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					} 
				}

			}
			
			private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITableInsert GetChannel()
			{
				// A channel is requested from SessionManager on every call, keyed by the contract
				// name and this object's session, so each retry pass asks for one again.
				return ProxyArchObjects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITableInsert>("ITableInsert", SessionInstance);
			}
			
		
			#region IProxy Members
		
			object IProxy.GetProxy()
			{
               // IProxy callers get the same channel that the members of this class use.
               return GetChannel();
			}
			#endregion
        
			/// <summary>
			/// Method <c>ProcessCreateNotification</c> processes CreateNotifcation...
			/// </summary>
			internal override void ProcessCreateNotification(Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
			{

				int versionID = notificationCreate.AID_Int;


				// All handling of the create notification is left to
				// OnCustomProcessCreateNotification.
				OnCustomProcessCreateNotification(notificationCreate);
			}
			
			/// <summary>
			/// Method <c>ProcessDeleteSubObjectNotification</c> processes DeleteSubObjectNotification...
			/// </summary>
			internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
			{
				// The hook's result is returned unchanged; no deletion logic runs at this level.
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}
			
			/// <summary>
			/// Method <c>ProcessUpdateNotification</c> processes UpdateNotifcation...
			/// </summary>
			internal override void ProcessUpdateNotification(Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
			{
				// Each packet is passed to OnCustomProcessUpdateNotification in order, and an
				// update with no packets does nothing; the notification constructor also routes
				// its embedded update through here.
				foreach (Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
				{

					int versionID = packet.Version;
					int propertyId = packet.PropertyId_Int;


					OnCustomProcessUpdateNotification(packet);
				}
			}


		/// <summary>
		/// Finds a child Object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObject(int nOid)
		{
			// The int OID is widened to long, so every int value maps onto the long overload
			// unchanged.
			return this.FindObject((long) nOid);
		}

		/// <summary>
		/// Finds a child Object.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObject(long nOid)
		{

			ProxyArchInterfaces.IObject oResult = null; // Result

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TableInsert[{1}]:FindObject({0})", nOid, OID_Long);
			}

			// The finally block logs the outcome even when InternalFindObject throws; oResult is
			// then still null, so a not-found entry follows the error log.
			try
			{
				// Call Inner Find Method
				oResult = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (oResult != null) {
					Logger.DoLog("TableInsert[{2}].FindObject({0}) found object type: {1}", nOid, oResult.GetType().Name, OID_Long);
				} else {
					Logger.DoLog("TableInsert[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			// Return Object
			return oResult;
		}

		/// <summary>
		/// Finds a object hierarchy.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
		{
			// Widened to long and handled by the long overload.
			return this.FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Finds a object hierarchy.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObjectDeep(long nOid)
		{

			ProxyArchInterfaces.IObject oResult = null; // Result

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TableInsert[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			// Same logging wrapper as FindObject, but it delegates to InternalFindObjectDeep.
			try
			{
				// Call Inner Find Method
				oResult = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (oResult != null) {
					Logger.DoLog("TableInsert[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oResult.GetType().Name, OID_Long);
				} else {
					Logger.DoLog("TableInsert[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			// Return Object
			return oResult;
		}

		/// <summary>
		/// Finds all child server objects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			// Null is rejected before any logging or search, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null){
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TableInsert[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			// The dictionary is filled in place, and the count logged in finally includes any
			// entries the caller had already put in it.
			try
			{
				// Call Inner Find Method
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("TableInsert[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Finds all child sub objects.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			// Null is rejected up front; the internal call adds this object to the list, and no
			// completion entry is logged here.
			if (childObjects == null){
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				// Call Inner Find Method
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Finds a server object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widened to long and handled by the long overload.
			return this.FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Finds a server object.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
		{

			ProxyArchInterfaces.IObject oResult = null; // Result

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TableInsert[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			// The search is delegated without any check of this object's own ID;
			// InternalFindServerObject leaves the match entirely to its hook.
			try
			{
				// Call Inner Find Method
				oResult = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (oResult != null) {
					Logger.DoLog("TableInsert[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oResult.GetType().Name, OID_Long);
				} else {
					Logger.DoLog("TableInsert[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			// Return Object
			return oResult;
		}

		/// <summary>
		/// Checks whether oid is referenced.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widened to long and handled by the long overload.
			return this.IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Checks whether oid is referenced.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{

			// The result defaults to false, so the finally log reports false when the internal
			// check throws.
			bool boolResult = false; // Result

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting TableInsert[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// Call Inner Find Method
				boolResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("TableInsert[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, boolResult, OID_Long);
			}

			// Return result
			return boolResult;
		}

		#region IUndo Members

		/// <summary>
		/// The undo implementation.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read. Its value passes through
			// OnCustomUndo and is written back into that same UndoProperty, where the caller can
			// see the result.
			UndoProperty oProperty = operation[0];

			ProxyTypes.PropertyId pId  = oProperty.Id;
			object val = oProperty.Value;

			val = OnCustomUndo(pId, val);

			oProperty.Value = val;
		}


		#endregion

		/// <summary>
		/// Method <c>InternalFindObject</c> performs recursive search of an Object based on the Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
		{
			// Widened to long and handled by the long overload.
			return this.InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Method <c>InternalFindObject</c> performs recursive search of an Object based on the Object ID.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// An OID equal to this object's own returns this object directly; any other OID is
				// handed to OnInternalFindObject.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// Make custom implementations to search Objects here...
				return OnInternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Method <c>InternalFindObjectDeep</c> performs recursive search of an Object based on the Object ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Widened to long and handled by the long overload.
			return this.InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Method <c>InternalFindObject</c> performs recursive search of an Object based on the Object ID.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// Same own-OID match as InternalFindObject before deferring to the deep-search
				// hook.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// Make custom implementations to search Objects here...
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Method <c>InternalFindServerObject</c> performs recursive search of an ServerObject based on the ServerObject ID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widened to long and handled by the long overload.
			return this.InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Method <c>InternalFindServerObject</c> performs recursive search of an ServerObject based on the ServerObject ID.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			// There is no own-ID check here; the result comes only from
			// OnInternalFindServerObject.
			try
			{
				// Make custom implementations to search ServerObject here...
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Method <c>InternalGetChildServerObjects</c> performs recursive search to get all loaded child server Objects.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
			// The level is raised before the hook runs, so a caller at level 0 makes the hook see
			// 1; the change stays local because nHierarchyLevel is passed by value.
			try
			{
				// increment hierarchy level once for each sub object
				nHierarchyLevel ++;

				// Make custom implementations to search Objects here...
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);			
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Method <c>InternalGetChildSubObjects</c> performs recursive search to get all loaded child sub Objects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so it precedes anything the hook adds
				// to the list.
				childObjects.Add(this);

				// Make custom implementations to search Objects here...
				OnInternalGetChildSubObjects(childObjects);			
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Method <c>InternalIsReferencedInHierarchy</c> performs recursive search to verify whether Object is referenced in hierarchy.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widened to long and handled by the long overload.
			return this.InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Method <c>InternalIsReferencedInHierarchy</c> performs recursive search to verify whether Object is referenced in hierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID counts as referenced; otherwise
				// OnInternalIsReferencedInHierarchy decides.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				// Make custom implementations to search Objects here...
				return OnInternalIsReferencedInHierarchy(nOid);			
			}
			catch (Exception exc)
			{
				Logger.DoLog("TableInsert.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
    }
}
