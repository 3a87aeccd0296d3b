/*
 * Proxy for a remotely stored support pin position: constructors create the record on the server
 * and load the returned data, and setters send new values over the ISupportPinPosition channel,
 * the modelled ones then updating a local field. OffsetX, OffsetY, RadiusTolerance, Required and
 * the PinType reference live in fields that LoadData fills, update notifications patch and
 * IUndo.Undo swaps back; the other values are fetched on each read. Every channel call runs under
 * LockObject in a retry loop bounded by the session's MaxNumberOfRetryAttempts, and setters and
 * the value-taking constructors wrap that loop in a TransactionScope committed after it. Hierarchy
 * searches descend through the lazily built PinType object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business
{
    namespace Objects
    {
        // Class declaration
        [Serializable()]
        public sealed partial class SupportPinPosition: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
        {
            // Constructors
            #region Constructors
            #region SupportPinPosition() - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            /// <remarks>
            /// This constructor only works if just one SPI adapter is connected.
            /// </remarks>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
            public SupportPinPosition(double? dOffsetX, double? dOffsetY, double? dRadiusTolerance, bool? bRequired, SupportPinType objPinType)
            {
                // Creates the record on the server from optional initial values. A null argument
                // leaves that member of the data contract unset, so the data the server returns,
                // copied in by LoadData, decides the field. No session is passed, so
                // SessionInstance is whatever the base class's parameterless constructor supplies,
                // and the retry limit, alive flag and object cache used below all come from it.
                using (new Log4NetRuntimeContextScope("SupportPinPosition"))
                {
                    // The IsDebugEnabled test only avoids the start message when debug logging is
                    // off; the error logging in the catch blocks below runs regardless of this
                    // setting.
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
                    }
                    // The transaction groups the create call and the loading of its result; Commit
                    // is reached only after the loop ends without an exception, otherwise the
                    // scope is disposed without Commit.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // The loop body never increments this counter itself; only
                        // ReliableChannelHelper changes it through ref, so the helpers decide how
                        // many more passes the while condition allows, and a successful call
                        // leaves through break instead.
                        int nRetryCounter = 0;
                        // Holding LockObject across the whole loop keeps other locked members of
                        // this proxy from running a call or loading data until this one finishes;
                        // LoadData takes the same lock again on this thread, which C# monitors
                        // allow because they are reentrant.
                        lock (LockObject)
                        {
                            // call the service and load the data
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Only CommunicationException and SocketException lead to another
                                // pass; any other exception is logged at error level and rethrown,
                                // ending the constructor at once.
                                try
                                {
                                    // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // While the service is not marked alive and the session is
                                        // not initializing, no service call is made;
                                        // ForceCheckAlive probes the connection and may change the
                                        // counter, and continue re-tests the while condition.
                                        // During initialization the call is attempted even when
                                        // the service is not marked alive.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }
                                    // A fresh data contract is built on every pass, so a retry
                                    // after a communication error sends the same initial values
                                    // again rather than a partly filled object.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition();
                                    // Each nullable argument is copied only when it has a value;
                                    // for example dOffsetX = 12.5 with dOffsetY = null sends
                                    // OffsetX 12.5 and leaves OffsetY at the contract's own
                                    // default.
                                    if (dOffsetX.HasValue)
                                    {
                                        data.OffsetX = dOffsetX.Value;
                                    }
                                    if (dOffsetY.HasValue)
                                    {
                                        data.OffsetY = dOffsetY.Value;
                                    }
                                    if (dRadiusTolerance.HasValue)
                                    {
                                        data.RadiusTolerance = dRadiusTolerance.Value;
                                    }
                                    if (bRequired.HasValue)
                                    {
                                        data.Required = bRequired.Value;
                                    }
                                    // The pin type travels only as its long OID; the object passed
                                    // in is not kept, and LoadData later rebuilds the reference
                                    // from the PinType_Long the server returns.
                                    if (objPinType != null)
                                    {
                                        data.PinType_Long = objPinType.OID_Long;
                                    }
                                    // CreateWithInitialData returns the server's version of the
                                    // new record; LoadData copies it into the fields, registers
                                    // the OID in the object cache and sets IsLoaded.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    // Set ServiceController alive status to true, no matter what previous status was.
                                    SessionInstance.IsServiceAlive = true;
                                    // Reaching this point means the call succeeded, so marking the
                                    // service alive lets later calls through this session skip the
                                    // ForceCheckAlive branch.
                                    break; //// call completed successfully
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // A communication failure is handed to ReliableChannelHelper
                                    // together with the counter by reference; if the helper
                                    // returns without throwing, the loop tries again while the
                                    // counter is still below the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors take the same retry path as the WCF
                                    // communication errors above.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Any other failure is logged with the exception and rethrown
                                    // unchanged; the lock is released and the transaction scope is
                                    // disposed without Commit as the exception leaves the using
                                    // blocks.
                                    Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType): Got exception!",Logger.LogLevel.Error,exc);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the loop, so it runs only when no exception escaped from
                        // the create call or from LoadData.
                        transactionScope.Commit();
                    }
                }
            }
            #endregion SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType) - Allows the creation of objects.

            #region SupportPinPosition(session) - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            public SupportPinPosition(double? dOffsetX, double? dOffsetY,
				                          double? dRadiusTolerance, bool? bRequired, SupportPinType objPinType, Session session)
                : base(session)
            {
                // Same creation path as the session-less overload, but base(session) binds the
                // proxy to the given session first, so SessionInstance, MapOids, the object cache
                // and the retry limit all come from that session; this is the overload the
                // Obsolete messages point to for more than one adapter.
                using(new Log4NetRuntimeContextScope("SupportPinPosition"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
                    }
                    // The creation is grouped in a transaction on the chosen session and committed
                    // after the loop.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        // The lock covers the create call and LoadData together, so no other
                        // locked member of this proxy runs while the fields are being filled.
                        lock (LockObject)
                        {
                            // call the service and load the data
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // While the service is down and the session is not
                                        // initializing, ForceCheckAlive is called instead of the
                                        // service and the loop restarts with the possibly changed
                                        // counter.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                        continue;
                                    }
                                    // Built inside the try so that each retry starts from a clean
                                    // contract object holding only the arguments that have values.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition();
                                    if (dOffsetX.HasValue)
                                    {
                                        data.OffsetX = dOffsetX.Value;
                                    }
                                    if (dOffsetY.HasValue)
                                    {
                                        data.OffsetY = dOffsetY.Value;
                                    }
                                    if (dRadiusTolerance.HasValue)
                                    {
                                        data.RadiusTolerance = dRadiusTolerance.Value;
                                    }
                                    if (bRequired.HasValue)
                                    {
                                        data.Required = bRequired.Value;
                                    }
                                    // objPinType may be null, as the chained overload without a
                                    // pin type passes; PinType_Long then keeps the contract's
                                    // default.
                                    if (objPinType != null)
                                    {
                                        data.PinType_Long = objPinType.OID_Long;
                                    }
                                    // The returned contract goes through LoadData, which maps a
                                    // negative temporary OID through MapOids before the proxy
                                    // takes it as its identity.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    // Set ServiceController alive status to true, no matter what previous status was.
                                    SessionInstance.IsServiceAlive = true;
                                    break; //// call completed successfully
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Retried through ReliableChannelHelper exactly like the
                                    // session-less constructor.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                }
                                catch(Exception exc)
                                {
                                    // Failures other than communication and socket errors stop the
                                    // retrying at once and propagate to the caller after logging.
                                    Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
            #endregion SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType,session) - Allows the creation of objects.

            #region SupportPinPosition() - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            /// <remarks>
            /// This constructor only works if just one SPI adapter is connected.
            /// </remarks>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
            public SupportPinPosition(double? dOffsetX, double? dOffsetY,
				                          double? dRadiusTolerance, bool? bRequired)
                : this(dOffsetX, dOffsetY, dRadiusTolerance, bRequired, null)
            {
            }
            #endregion SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired) - Allows the creation of objects.

            #region SupportPinPosition(session) - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            public SupportPinPosition(double? dOffsetX, double? dOffsetY,
				                          double? dRadiusTolerance, bool? bRequired, Session session)
                : this(dOffsetX, dOffsetY, dRadiusTolerance, bRequired, null, session)
            {
            }
            #endregion SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,session) - Allows the creation of objects.

            #region IDeserializationCallback - Called when object has been deserialized.
            /// <summary>
            /// Called when object has been deserialized.
            /// </summary>
            void IDeserializationCallback.OnDeserialization(object sender)
            {
                // Provide the initializing session for this instance.
                SetSessionInstance(Session.InitializingSessionForDeserialization);
                // Deserialization runs no constructor, so the session is taken from the static
                // InitializingSessionForDeserialization; a resource object is then re-registered
                // in the static non-server cache under its OID, but only when a session was
                // actually found.
                if (_session != null && IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Parent links are restored last, after the session and the cache entry are in
                // place.
                SetParentsAfterDeserialization();
            }
            #endregion

            #region SupportPinPosition() - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            /// <remarks>
            /// This constructor only works if just one SPI adapter is connected.
            /// </remarks>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
            public SupportPinPosition()
            {
                // Creates an empty record with Create, letting the server choose every initial
                // value, and loads the result; unlike the value-taking constructors this path
                // opens no TransactionScope, so the call is not grouped with anything.
                using(new Log4NetRuntimeContextScope("SupportPinPosition()"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition()");
                    }
                    // Counter semantics match the other constructors: only ReliableChannelHelper
                    // changes it, through ref.
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        // call the service and load the data
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive replaces the call while the service is down
                                    // outside initialization, and the loop restarts.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Create takes no arguments; once LoadData gets past its
                                // resource-object check, the returned data overwrites OffsetX,
                                // OffsetY, RadiusTolerance, Required and the pin type, replacing
                                // the field initializers 1.65 and true.
                                LoadData(GetChannel().Create());
                                // Set ServiceController alive status to true, no matter what previous status was.
                                SessionInstance.IsServiceAlive = true;
                                break; //// call completed successfully
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch(Exception exc)
                            {
                                // Errors other than communication and socket failures abort the
                                // construction by rethrowing after logging.
                                Logger.DoLog("SupportPinPosition(): Got exception!", Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                }
            }
            #endregion SupportPinPosition() - Allows the creation of objects.

            #region SupportPinPosition(session) - Allows the creation of objects.
            /// <summary>
            /// Allows the creation of objects.
            /// </summary>
            public SupportPinPosition(Session session)
                : base(session)
            {
                // Session-bound variant of the empty creation: base(session) sets SessionInstance
                // before the retry loop reads its retry limit and alive flag.
                using (new Log4NetRuntimeContextScope("SupportPinPosition(ProxyArch.Session session)"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition()");
                    }
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        // call the service and load the data
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Same argument-less Create call; the result is loaded while this
                                // constructor still holds LockObject.
                                LoadData(GetChannel().Create());
                                // Set ServiceController alive status to true, no matter what previous status was.
                                SessionInstance.IsServiceAlive = true;
                                break; //// call completed successfully
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                // Communication errors are retried through the helper, which
                                // adjusts the counter by reference.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch(Exception exc)
                            {
                                Logger.DoLog("SupportPinPosition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                }
            }
            #endregion SupportPinPosition(session) - Allows the creation of objects.

            #region SupportPinPosition(data,parent,session) - The constructor is used internally to create a new Proxy object.
            /// <summary>
            /// The constructor is used internally to create a new Proxy object.
            /// </summary>
            internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data, IObject parent, Session session)
                : base(session)
            {
                // Builds a proxy around data already received, with no service call at all;
                // SetParent gets true as its second argument here, while the association overload
                // below passes false.
                SetParent(parent, true, true);
                // LoadData runs after SetParent, so the parent is already set when LoadData and
                // its OnLoadDataComplete hook run.
                LoadData(data);

                // Initialize the cache subobjects for this object to the appropriate values.
                AddToServerObjectSubObjectCache(parent);
            }
            #endregion SupportPinPosition(data,parent,session) - The constructor is used internally to create a new Proxy object.

            #region SupportPinPosition(data,parent,session) - The constructor is used internally to create a new Proxy object.
            /// <summary>
            /// The constructor is used internally to create a new Proxy object.
			/// This constructor also sets the association of the object.
            /// </summary>
            internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data, IObject parent, AssociationId aid, Session session)
                : base(session)
            {
                // Association variant: besides loading the data it stores the AssociationId, which
                // OnUpdatedAssociation later sends to the service as an int.
                SetParent(parent, false, true);
                LoadData(data);
                // _aid is assigned after LoadData; it is only read later, when an association
                // change is reported.
                _aid = aid;

                // Initialize the cache subobjects for this object to the appropriate values.
                AddToServerObjectSubObjectCache(parent);
            }
            #endregion SupportPinPosition(data,parent,session) - The constructor is used internally to create a new Proxy object.

            #region SupportPinPosition(parent,notificationCreate,session) - The constructor is used internally to create a Proxy object from a CreateNotifiation.
            /// <summary>
            /// The constructor is used internally to create a Proxy object from a CreateNotifiation.
            /// </summary>
            internal SupportPinPosition(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
                : base(session, notificationCreate)
            {
                // Builds a proxy from a server create notification instead of a data contract: the
                // base constructor receives the notification, the object type is fixed here, and
                // any update notification bundled with it is applied before the proxy counts as
                // loaded.
                SetParent(parent, false, true);
                UpdateObjectType(ObjectType.SupportPinPosition);
                if (notificationCreate.NotificationUpdate != null)
                {
                    // The bundled packets go through the same switch used for later updates, so
                    // fields without a packet keep their initializer values, for example
                    // RadiusTolerance 1.65 and Required true.
                    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
                }
                // IsLoaded is set even when no update was bundled; the fields then hold only their
                // initializers.
                IsLoaded = true;

                // Initialize the cache subobjects for this object to the appropriate values.
                AddToServerObjectSubObjectCache(parent);
            }
            #endregion SupportPinPosition(parent,notificationCreate,session) - The constructor is used internally to create a Proxy object from a CreateNotifiation.

            #region SupportPinPosition(parent,aid,session) - The constructor is used internally to create a new Proxy object.
            /// <summary>
            /// The constructor is used internally to create a new Proxy object.
			/// This constructor also sets the association of the object.
            /// </summary>
            internal SupportPinPosition(IObject parent, AssociationId aid, Session session)
                : base(session)
            {
                // Creates an association-only proxy with no data and no service call: the fields
                // keep their initializers, the object type and AssociationId are set, and the
                // object is marked loaded anyway.
                SetParent(parent, false, true);
                UpdateObjectType(ObjectType.SupportPinPosition);
                _aid = aid;
                IsLoaded = true;

                // Initialize the cache subobjects for this object to the appropriate values.
                AddToServerObjectSubObjectCache(parent);
            }
            #endregion SupportPinPosition(parent,aid,session) - The constructor is used internally to create a new Proxy object.
            #endregion Constructors

            #region LoadData
            /// <summary>
            /// <see cref="ProxyBase.LoadDataFromBase"/>
            /// </summary>
            internal override void LoadDataFromBase(ObjectBase data)
            {
                // Accepts the base data type and loads only when it is really a SupportPinPosition
                // contract; any other type, or null, makes the as-cast yield null and the call
                // does nothing.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition concreteObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition;
                if (concreteObject != null)
                {
                    LoadData(concreteObject);
                }
            }

            #region LoadData(data) - Let the proxy load the specified data.
            /// <summary>
            /// Let the proxy load the specified data.
            /// </summary>
            internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data)
            {
                // Locks LockObject, which the constructors and Reload already hold when they call
                // this; reentry on the same thread is allowed.
                lock(LockObject)
                {
                    // An already loaded resource object is never overwritten, so Reload on such an
                    // object still fetches data from the server but leaves every field unchanged.
                    if (IsLoaded && IsResourceObject)
                    {
                        return;
                    }
                    // This log call has no IsDebugEnabled guard, so it is made on every load.
                    Logger.DoLog("Loading SupportPinPosition with OID: {0}", data.OID_Long);
                    // IsLoaded stays false while the fields are rewritten and becomes true only at
                    // the end; if an exception escapes midway it remains false.
                    IsLoaded = false;
                    //Check if the returned object is a new Oid
                    if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                    {
                        //Return the dictionary mapped OID - should be the latest one
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    // Negative OIDs are temporary; when MapOids holds an entry, for example -7
                    // mapped to 5120, the contract's OID was overwritten with 5120 just above, so
                    // SetOid gives the proxy the mapped identity. A negative OID without an entry
                    // is used as it is.
                    SetOid(data.OID_Long);
                    // The base class loads its shared parts before this class registers itself
                    // under the final OID.
                    base.LoadData(data);
                    // Registered as newly created under OID_Long, which SetOid has just set, so
                    // the cache key matches the mapped identity.
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    // The values go straight into the backing fields, bypassing the setters, so
                    // loading causes no service call, no transaction and no rollback entry.
                    _fieldOffsetX = data.OffsetX;
                    _fieldOffsetY = data.OffsetY;
                    _fieldRadiusTolerance = data.RadiusTolerance;
                    _fieldRequired = data.Required;
                    // The coupler keeps only the pin type's OID; clearing _fieldPinType makes the
                    // PinType getter build the object from the new OID on next access instead of
                    // returning a stale instance.
                    _fieldPinTypeId.SetOID(data.PinType_Long, SessionInstance);
                    // Make sure to reload the object from the server when called.
                    _fieldPinType = null;
                    // Resource objects are also added to the static non-server cache, the same
                    // cache OnDeserialization fills.
                    if (IsResourceObject)
                    {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    // OnLoadDataComplete receives the contract after every field is set, so a hook
                    // reading the fields sees the new values; IsLoaded turns true only after the
                    // hook returns.
                    UpdateObjectType(ObjectType.SupportPinPosition);
                    OnLoadDataComplete(data);
                    IsLoaded = true;
                }
            }
            #endregion LoadData(data) - Let the proxy load the specified data.

            #region Reload
            /// <summary>
            /// Allow to reload the data of the proxy object from the server.
            /// </summary>
            public override void Reload()
            {
                // Fetches the current record and loads it through LoadData inside the retry loop;
                // no transaction is opened because nothing is written to the server.
                using (new Log4NetRuntimeContextScope("Reload"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition.Reload()");
                    }
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        // call the service and load the data
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Reload_Long identifies the record by OID, parent id and server
                                // object id; the returned contract replaces the field values,
                                // except on an already loaded resource object, where LoadData
                                // returns early.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition dataObject = GetChannel().Reload_Long(OID_Long, ParentId_Long,ServerObjectId);
                                LoadData(dataObject);
                                // Set ServiceController alive status to true, no matter what previous status was.
                                SessionInstance.IsServiceAlive = true;
                                break; //// call completed successfully
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch(Exception exc)
                            {
                                Logger.DoLog("SupportPinPosition.Reload(): Got exception!", Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                }
            }
            #endregion Reload
            #endregion LoadData

            #region OffsetX - Offset X vector relative to the parent object in mm's.
            /// <summary>
            /// Cached OffsetX, in millimetres per the property documentation; written by LoadData,
            /// by the setter after a successful service call, by update notifications and by Undo.
            /// </summary>
            private double _fieldOffsetX;
            #region get double OffsetX()
            /// <summary>
            /// Offset X vector relative to the parent object in mm's.
			/// Allows to get/set the value.
            /// </summary>
            [Documentation("Offset X vector relative to the parent object in mm's.")]
            [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
            [Model(true)]
            [DefaultValue(0)]
            [RangeValue(-9999.999, 9999.999)]
            public double OffsetX
            {
                // Returns the cached field without contacting the server; changes made by other
                // clients arrive through ProcessUpdateNotification.
                get
                {
                    return _fieldOffsetX;
                }
                set
                {
                    using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                    {
                        // If value is the same as the value in the property, then don't execute the "set" at all.
                        if (_fieldOffsetX.Equals(value))
                        {
                            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0,
                            // so assigning either again returns here without a service call.
                            return;
                        }
                        // The service call, the rollback record and the field write are grouped in
                        // one transaction on this proxy's session.
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // The server is updated before anything local:
                                        // RollbackManager.Set then records the old value and the
                                        // field takes the new one, so an exception from the call
                                        // leaves both the field and the rollback record unchanged.
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Store previous value for undo operation.
                                        RollbackManager.Set(_fieldOffsetX, PropertyId.SupportPinPosition_OffsetX, this);
                                        // Update the local value
                                        _fieldOffsetX = value;
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:double OffsetX: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            // Commit follows the loop; after an exception the scope is disposed
                            // uncommitted and the field still holds its old value.
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get double OffsetX
            #endregion OffsetX

            #region OffsetY - Offset Y vector relative to the parent object in mm's.
            /// <summary>
            /// Cached OffsetY, kept the same way as _fieldOffsetX: loaded data, successful sets,
            /// notifications and Undo write it.
            /// </summary>
            private double _fieldOffsetY;
            #region get double OffsetY()
            /// <summary>
            /// Offset Y vector relative to the parent object in mm's.
			/// Allows to get/set the value.
            /// </summary>
            [Documentation("Offset Y vector relative to the parent object in mm's.")]
            [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
            [Model(true)]
            [DefaultValue(0)]
            [RangeValue(-9999.999, 9999.999)]
            public double OffsetY
            {
                get
                {
                    return _fieldOffsetY;
                }
                set
                {
                    using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                    {
                        // If value is the same as the value in the property, then don't execute the "set" at all.
                        if (_fieldOffsetY.Equals(value))
                        {
                            // Equal values, by double.Equals, make no service call and no rollback
                            // entry.
                            return;
                        }
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // Same order as OffsetX: server first, then the old value
                                        // goes to RollbackManager under
                                        // SupportPinPosition_OffsetY, the id Undo switches on, and
                                        // only then the field changes.
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Store previous value for undo operation.
                                        RollbackManager.Set(_fieldOffsetY, PropertyId.SupportPinPosition_OffsetY, this);
                                        // Update the local value
                                        _fieldOffsetY = value;
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:double OffsetY: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get double OffsetY
            #endregion OffsetY

            #region RadiusTolerance - Allowed Tolerance of the pin position.
            /// <summary>
            /// Initialized to 1.65, the same value as the DefaultValue attribute, so a proxy built
            /// from an association or from a notification without this packet reports 1.65 until
            /// data is loaded.
            /// </summary>
            private double _fieldRadiusTolerance = 1.65;
            #region get double RadiusTolerance()
            /// <summary>
            /// Allowed Tolerance of the pin position.
			/// Allows to get/set the value.
            /// </summary>
            [Documentation("Allowed Tolerance of the pin position.")]
            [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
            [Model(true)]
            [DefaultValue(1.65)]
            [RangeValue(0, 1000)]
            public double RadiusTolerance
            {
                get
                {
                    return _fieldRadiusTolerance;
                }
                set
                {
                    using (new Log4NetRuntimeContextScope("set_double RadiusTolerance"))
                    {
                        // If value is the same as the value in the property, then don't execute the "set" at all.
                        if (_fieldRadiusTolerance.Equals(value))
                        {
                            // Example: with the field at 1.65, assigning 1.65 returns here without
                            // a service call, while 2.0 goes to the server.
                            return;
                        }
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // The old value, e.g. 1.65, is recorded for rollback only
                                        // after set_RadiusTolerance_Long returns; Undo later swaps
                                        // it back into the field.
                                        GetChannel().set_RadiusTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Store previous value for undo operation.
                                        RollbackManager.Set(_fieldRadiusTolerance, PropertyId.SupportPinPosition_RadiusTolerance, this);
                                        // Update the local value
                                        _fieldRadiusTolerance = value;
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:double RadiusTolerance: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get double RadiusTolerance
            #endregion RadiusTolerance

            #region Required - True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin positi...
            /// <summary>
            /// Defaults to true, matching DefaultValue(true); the same fallback as for
            /// RadiusTolerance applies when no data has been loaded.
            /// </summary>
            private bool _fieldRequired = true;
            #region get bool Required()
            /// <summary>
            /// True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig overrules the required flag.
			/// Allows to get/set the value.
            /// </summary>
            [Documentation("True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig overrules the required flag.")]
            [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
            [Model(true)]
            [DefaultValue(true)]
            public bool Required
            {
                get
                {
                    return _fieldRequired;
                }
                set
                {
                    using (new Log4NetRuntimeContextScope("set_bool Required"))
                    {
                        // If value is the same as the value in the property, then don't execute the "set" at all.
                        if (_fieldRequired.Equals(value))
                        {
                            // bool.Equals compares by value, so assigning the current flag is a
                            // no-op with no service call.
                            return;
                        }
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // Sends the flag, records the previous one for undo under
                                        // SupportPinPosition_Required, then stores the new one
                                        // locally.
                                        GetChannel().set_Required_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Store previous value for undo operation.
                                        RollbackManager.Set(_fieldRequired, PropertyId.SupportPinPosition_Required, this);
                                        // Update the local value
                                        _fieldRequired = value;
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:bool Required: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get bool Required
            #endregion Required

            #region CalculatedTotalDiameterTolerance - Calculated total diameter tolerance.
            #region get double CalculatedTotalDiameterTolerance()
            /// <summary>
            /// Calculated total diameter tolerance.
			/// Allows to get the value.
            /// </summary>
            [Model(false)]
            public double CalculatedTotalDiameterTolerance
            {
                get
                {
                    // Not cached: every read with a session makes a service call and the result is
                    // not stored, so repeated reads each cost a round trip through the retry loop.
                    using (new Log4NetRuntimeContextScope("get_double CalculatedTotalDiameterTolerance"))
                    {
                        // Stays 0 when SessionInstance is null, and also when the retry loop ends
                        // without a successful call.
                        double retValue = 0;
                        int nRetryCounter = 0;
                        // Without a session no lock is taken and no service call is attempted.
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                // call service
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // The value is computed on the server side; this class has
                                        // no local formula for it and sends only the three ids.
                                        retValue = GetChannel().get_CalculatedTotalDiameterTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch(System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:double CalculatedTotalDiameterTolerance: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retValue;
                    }
                }
            }
            #endregion get double CalculatedTotalDiameterTolerance
            #endregion CalculatedTotalDiameterTolerance

            #region CalculatedTotalRadiusTolerance - Calculated total radius (inner) tolerance.
            #region get double CalculatedTotalRadiusTolerance()
            /// <summary>
            /// Calculated total radius (inner) tolerance.
			/// Allows to get the value.
            /// </summary>
            [Model(false)]
            public double CalculatedTotalRadiusTolerance
            {
                get
                {
                    // Same uncached, server-computed read as CalculatedTotalDiameterTolerance,
                    // using get_CalculatedTotalRadiusTolerance_Long.
                    using (new Log4NetRuntimeContextScope("get_double CalculatedTotalRadiusTolerance"))
                    {
                        // 0 is the result when no session exists or no call succeeded.
                        double retValue = 0;
                        int nRetryCounter = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                // call service
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // The three ids identify this record to the service as in
                                        // the setters.
                                        retValue = GetChannel().get_CalculatedTotalRadiusTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch(System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:double CalculatedTotalRadiusTolerance: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retValue;
                    }
                }
            }
            #endregion get double CalculatedTotalRadiusTolerance
            #endregion CalculatedTotalRadiusTolerance

            #region RefDesignator - String attribute for internal use.
            #region get/set string RefDesignator()
            /// <summary>
            /// String attribute for internal use.
			/// Allows to get/set the value.
            /// </summary>
            [Model(false)]
            public string RefDesignator
            {
                get
                {
                    // RefDesignator has no backing field; each get asks the server.
                    using (new Log4NetRuntimeContextScope("get_string RefDesignator"))
                    {
                        // null is returned when SessionInstance is null or no call succeeded,
                        // which looks the same to the caller as a null value from the server.
                        string retValue = null;
                        int nRetryCounter = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                // call service
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        retValue = GetChannel().get_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch(System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retValue;
                    }
                }
                set
                {
                    // The setter has no equality check, so assigning the current value still calls
                    // the service, and it records nothing with RollbackManager; the business-rule
                    // callback below handles the parent list instead.
                    using (new Log4NetRuntimeContextScope("set_string RefDesignator"))
                    {
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // The value goes only to the server; with no local field
                                        // there is nothing to update here.
                                        GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                        // Runs after the transaction is committed and outside LockObject, so the
                        // parent list is reloaded only after a successful set; an exception
                        // earlier skips it.
                        OnBusinessRuleCheckSetRefDesignator();
                    }
                }
            }
            #endregion get/set string RefDesignator

            #region BusinessRuleCheckSetRefDesignator() - Common callback method for the set-operation of the ExtRefDesignator-Property. Use this method to notify all relevant parent objects.
            /// <summary>
            /// Common callback method for the set-operation of the ExtRefDesignator-Property. Use this method to notify all relevant parent objects.
            /// </summary>
            private void OnBusinessRuleCheckSetRefDesignator()
            {
                // Parent?.Parent is the grandparent; the null-conditional yields null when there
                // is no parent, and the as-cast yields null when the grandparent is not a
                // SupportPinList, in both cases nothing is reloaded.
                SupportPinList parent = Parent?.Parent as SupportPinList;   //SupportPinList
                if (parent != null)
                {
                    // Reload pulls the list's server state after the change, and
                    // RequiresReloadOnRollback registers the list with the session so that a later
                    // rollback reloads it again.
                    parent.Reload();
                    SessionInstance.RequiresReloadOnRollback(parent);
                }
            }
            #endregion
            #endregion RefDesignator

            #region Priority - The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. ...
            #region get int Priority()
            /// <summary>
            /// The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin on a certain position, the station will continue with the next position, as long all pins on the station are set.
			/// Allows to get the value.
            /// </summary>
            [Documentation("The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin on a certain position, the station will continue with the next position, as long all pins on the station are set.")]
            [Model(false)]
            [RangeValue(0, 9999)]
            public int Priority
            {
                get
                {
                    // Read-only through this proxy: no setter exists, and each read fetches the
                    // value from the server rather than from a field.
                    using (new Log4NetRuntimeContextScope("get_int Priority"))
                    {
                        // 0 is returned without a session or when no call succeeds.
                        int retValue = 0;
                        int nRetryCounter = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                // call service
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        retValue = GetChannel().get_Priority_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch(System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:int Priority: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retValue;
                    }
                }
            }
            #endregion get int Priority
            #endregion Priority

            #region PinType - Coupler to the support pin type which has to be used on this position..
            /// <summary>
            /// Holds only the pin type's OID and whether one is set; its IsLoaded flag is what the
            /// getter and the search methods test before building the object.
            /// </summary>
            private readonly Coupler _fieldPinTypeId = new Coupler();
            /// <summary>
            /// Lazily created pin type object; null means either no pin type or not built yet, and
            /// the coupler tells which. LoadData and the null branch of the setter clear it.
            /// </summary>
            private SupportPinType _fieldPinType; 
            #region get ProxyBiz.SupportPinType PinType()
            /// <summary>
            /// Coupler to the support pin type which has to be used on this position..
			/// Allows to get/set the value.
            /// </summary>
            [Documentation("Coupler to the support pin type which has to be used on this position..")]
            [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
            [Model(true)]
            public SupportPinType PinType
            {
                get
                {
                    // The getter makes no channel call of its own; it builds the object from the
                    // coupler through ObjectInstanceHelper on first use and returns the cached
                    // instance until LoadData, the setter, Undo or a notification replaces it.
                    using (new Log4NetRuntimeContextScope("get_ProxyBiz.SupportPinType PinType"))
                    {
                        try
                        {
                            // If no instance so far create instance
                            if (_fieldPinType == null && _fieldPinTypeId.IsLoaded)
                            {
                                // GetOrCreateServerFromCoupler resolves the coupler's OID in
                                // SessionInstance; when the coupler is not loaded the getter skips
                                // this and returns null.
                                _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                            }
                            return _fieldPinType;
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                set
                {
                    using (new Log4NetRuntimeContextScope("set_ProxyBiz.SupportPinType PinType"))
                    {
                        // If value is the same as the value in the property, then don't execute the "set" at all.
                        if (_fieldPinType != null && (_fieldPinType.Equals(value)) ||
                            (!_fieldPinTypeId.IsLoaded && value == null))
                        {
                            // Two cases return early: the cached object equals value, or no pin
                            // type is set and value is null; clearing an already empty reference
                            // therefore makes no service call.
                            return;
                        }
                        // The session check runs before any transaction starts or the server is
                        // contacted.
                        ValidateObjectSessionInstances(value);
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        // Setting and clearing use different service operations:
                                        // set_PinTypeRef_Long with the target's OID, or
                                        // set_PinType_Long with null.
                                        if (value != null)
                                        {
                                            // RollbackManager.Set reads the PinType getter, so the
                                            // old value is recorded as an object; if only the
                                            // coupler was set, the getter builds that object
                                            // first, and Undo later restores it from there.
                                            GetChannel().set_PinTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // Store previous value for undo operation.
                                            RollbackManager.Set(PinType, PropertyId.SupportPinPosition_PinType, this);
                                            // Coupler and cached object are updated together, so
                                            // the getter returns value directly without another
                                            // lookup.
                                            _fieldPinTypeId.SetOID(value.OID_Long, SessionInstance);
                                            _fieldPinType = value;
                                        }
                                        else
                                        {
                                            // The null branch clears the reference on the server,
                                            // records the old object, then sets the coupler OID to
                                            // 0 and drops the cached object, the same state Undo
                                            // restores for a null value.
                                            GetChannel().set_PinType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            // Store previous value for undo operation.
                                            RollbackManager.Set(PinType, PropertyId.SupportPinPosition_PinType, this);
                                            // Save the corresponding OID for the coupler.
                                            _fieldPinTypeId.SetOID(0, SessionInstance);
                                            _fieldPinType = null;
                                        }
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get ProxyBiz.SupportPinType PinType
            #endregion PinType

            #region StatusExt - Extended state of the pin position. The extended state can be the combination of the following types. The list is NOT complete: StatusN...
            #region get/set int StatusExt()
            /// <summary>
            /// Extended state of the pin position. The extended state can be the combination of the following types. The list is NOT complete: StatusNoSetup = 0x0000,  StatusSetupPending = 0x0001,  StatusExpieredPending = 0x0002, StatusStationDataNotEqual = 0x0004, StatusPinMissing = 0x0010, StatusChangeRequired = 0x0020,StatusToolMustBeRemoved = 0x0040, StatusUnknownSetup = 0x0080, ...
			/// Allows to get/set the value.
            /// </summary>
            [Model(false)]
            public int StatusExt
            {
                get
                {
                    // Uncached read of the extended state flags from the server; 0 comes back when
                    // no session exists or no call succeeds.
                    using (new Log4NetRuntimeContextScope("get_int StatusExt"))
                    {
                        int retValue = 0;
                        int nRetryCounter = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                // call service
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        retValue = GetChannel().get_StatusExt_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch(System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retValue;
                    }
                }
                set
                {
                    // Writes the flags to the server with no equality check and no rollback
                    // record; nothing is cached locally, so there is no field to update.
                    using (new Log4NetRuntimeContextScope("set_int StatusExt"))
                    {
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int nRetryCounter = 0;
                            lock (LockObject)
                            {
                                // call the service with transmitted parameters
                                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                            continue;
                                        }
                                        GetChannel().set_StatusExt_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Set ServiceController alive status to true, no matter what previous status was.
                                        SessionInstance.IsServiceAlive = true;
                                        break; //// call completed successfully
                                    }
                                    catch (System.ServiceModel.CommunicationException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException exc)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                                    }
                                    catch(Exception exc)
                                    {
                                        Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error,exc);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                }
            }
            #endregion get/set int StatusExt
            #endregion StatusExt
            

            #region OnUpdatedAssociation
            /// <summary>
            /// <see cref="ProxyBase.OnUpdatedAssociation"/>
            /// </summary>
            protected override void OnUpdatedAssociation()
            {
                // Reports an association change to the service, passing the AssociationId stored
                // by the association constructors as an int; it runs in the retry loop but without
                // a transaction.
                using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition.OnUpdatedAssociation()");
                    }
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        // call the service and load the data
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait until connection is ready. When session is in initialization phase, then dont wait an continue.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }
                                // Call service to signal that an association change occurred
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId,(int) _aid);
                                // Set ServiceController alive status to true, no matter what previous status was.
                                SessionInstance.IsServiceAlive = true;
                                break; //// call completed successfully
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exc, SessionInstance);
                            }
                            catch(Exception exc)
                            {
                                Logger.DoLog("SupportPinPosition.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Proxy Access Methods/Properties

            #region GetChannel
            /// <summary>
            /// Fetches a channel from SessionManager for the ISupportPinPosition contract on this
            /// proxy's session each time instead of keeping one in a field, so every retry pass
            /// asks for a channel again.
            /// </summary>
            private ISupportPinPosition GetChannel()
            {
                return (ISupportPinPosition)SessionManager.GetChannel<ISupportPinPosition>("ISupportPinPosition", SessionInstance);
            }
            #endregion GetChannel

            #region IProxy Members
            /// <summary>
            /// Exposes the raw service channel through IProxy; calls made on it skip the retry
            /// loops and locking of the typed members.
            /// </summary>
            object IProxy.GetProxy()
            {
                return GetChannel();
            }
            #endregion IProxy Members

            #region Notification handling

            #region ProcessCreateNotification
            /// <summary>
            /// Processes create notifications for creating new objects.
            /// </summary>
            /// <param name="notificationCreate">Create notification to be processed.</param>
            internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
            {
                // get association
                int intAssociation = notificationCreate.AID_Int;
                // Custom notifications or overwritten ones.
                OnCustomProcessCreateNotification(notificationCreate);
            }
            #endregion ProcessCreateNotification

            #region ProcessDeleteSubObjectNotification
            /// <summary>
            /// Process delete subobject notifications.
			/// Delete notifications are called when an another client causes a deletion.
			/// This notification is responsible to clean up the proxy side of the object.
            /// </summary>
            /// <param name="nDeleteSubObjectOid">Oid of the object to be deleted.</param>
            /// <returns>True, if event was consumed, otherwise false</returns>
            internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
            {
                // Delete handling is left entirely to the custom hook; its return value says
                // whether the notification was consumed.
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
            #endregion ProcessDeleteSubObjectNotification

            #region ProcessUpdateNotification
            /// <summary>
            /// Processes update notifications from the server.
            /// </summary>
            /// <param name="notificationUpdate">Update notification to be processed.</param>
            internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
            {
                // process all packets.
                // Parameter
                foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
                {
                    // The property was modified.
                    int nVersion = updatePacket.Version;
                    // Each packet is dispatched on its property id; the modelled ids write
                    // straight into the backing fields through SetVersionAndUpdate, which also
                    // receives the packet version, and any other id goes to the custom hook.
                    switch ((PropertyId)updatePacket.PropertyId_Int)
                    {
                        case PropertyId.SupportPinPosition_OffsetX: //// (RWN) double
                            // NewValue is unboxed with a direct cast, so an OffsetX packet must
                            // carry a boxed double; a boxed int or float would throw
                            // InvalidCastException.
                            SetVersionAndUpdate<double>(PropertyId.SupportPinPosition_OffsetX, nVersion, ref _fieldOffsetX, (double)updatePacket.NewValue);
                            break;
                        case PropertyId.SupportPinPosition_OffsetY: //// (RWN) double
                            SetVersionAndUpdate<double>(PropertyId.SupportPinPosition_OffsetY, nVersion, ref _fieldOffsetY, (double)updatePacket.NewValue);
                            break;
                        case PropertyId.SupportPinPosition_RadiusTolerance: //// (RWN) double
                            SetVersionAndUpdate<double>(PropertyId.SupportPinPosition_RadiusTolerance, nVersion, ref _fieldRadiusTolerance, (double)updatePacket.NewValue);
                            break;
                        case PropertyId.SupportPinPosition_Required: //// (RWN) bool
                            // Update notifications bypass the setters, so no service call,
                            // transaction or rollback entry results from them.
                            SetVersionAndUpdate<bool>(PropertyId.SupportPinPosition_Required, nVersion, ref _fieldRequired, (bool)updatePacket.NewValue);
                            break;
                        case PropertyId.SupportPinPosition_PinTypeRef: //// (R__) ProxyBiz.SupportPinType
                            // The reference update gets the new OID as a long together with both
                            // the cached object field and the coupler, so both can be changed as
                            // one; this case uses SupportPinPosition_PinTypeRef, while the setter
                            // and Undo use SupportPinPosition_PinType.
                            SetVersionAndUpdateReference<SupportPinType>(PropertyId.SupportPinPosition_PinTypeRef, nVersion, ref _fieldPinType, _fieldPinTypeId, (long)updatePacket.NewValue);
                            break;
                        default:  //// Handle all notifications that are not generated by the SiplacePro.meta model.
                            // Ids not handled above are passed packet by packet to
                            // OnCustomProcessUpdateNotification.
                            OnCustomProcessUpdateNotification(updatePacket);
                            break;
                    }
                }
            }
            #endregion ProcessUpdateNotification

            #endregion Notification handling
            #endregion Proxy Access Methods/Properties

            #region Internal Methods
            #region FindObject - Find the object with the given Oid.
            /// <summary>
            /// Find the object with the given Oid.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject FindObject(int nOid)
            {
                // The int overload widens to long and delegates; every int value has an equal
                // long, so both overloads find the same objects.
                return FindObject((long)nOid);
            }

            public override IObject FindObject(long nOid)
            {
                IObject retValue = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting SupportPinPosition[{1}]:FindObject({0})",nOid,OID_Long);
                }
                // The search itself is InternalFindObject; this wrapper adds logging, and the
                // finally block logs the outcome even when the search throws, in which case
                // retValue is still null and "did not find" is logged before the exception reaches
                // the caller.
                try
                {
                    retValue = InternalFindObject(nOid);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.FindObject(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
                finally
                {
                    if (retValue != null)
                    {
                        Logger.DoLog("SupportPinPosition[{2}].FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("SupportPinPosition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return retValue;
            }
            #endregion FindObject

            #region FindObjectDeep - Starts a deep search in the object branch for the specified object.
            /// <summary>
            /// Starts a deep search in the object branch for the specified object.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject FindObjectDeep(int nOid)
            {
                return FindObjectDeep((long)nOid);
            }

            public override IObject FindObjectDeep(long nOid)
            {
                // Deep search wrapper: unlike FindObject it opens a log context scope; the search
                // itself is InternalFindObjectDeep, which may build the pin type object as a side
                // effect.
                using (new Log4NetRuntimeContextScope("FindObjectDeep"))
                { 
                    IObject retValue = null;

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                    }
                    try
                    {
                        retValue = InternalFindObjectDeep(nOid);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                    finally
                    {
                        if (retValue != null)
                        {
                            Logger.DoLog("SupportPinPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, OID_Long);
                        }
                        else
                        {
                            Logger.DoLog("SupportPinPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                        }
                    }
                    return retValue;
                }
            }
            #endregion FindObjectDeep

            #region GetChildServerObjects - Gets all child objects.
            public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
            {
                using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
                {
                    // The null check precedes logging and the walk, so a null dictionary fails at
                    // once with ArgumentNullException naming the parameter.
                    if (dictServerObjects == null)
                    {
                        throw new System.ArgumentNullException("dictServerObjects");
                    }
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
                    }
                    try
                    {
                        // Results go into the caller's dictionary, which may already hold entries;
                        // existing keys are not overwritten by InternalGetChildServerObjects.
                        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    catch(Exception exc)
                    {
                        Logger.DoLog("SupportPinPosition.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,exc);
                        throw;
                    }
                    finally
                    {
                        // The count logged is the dictionary's total, including entries the caller
                        // passed in.
                        Logger.DoLog("SupportPinPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                    }
                }
            }
            #endregion GetChildServerObjects

            #region GetChildSubObjects - Gets all child objects.
            public override void GetChildSubObjects(List<IObject> childObjects)
            {
                if (childObjects == null)
                {
                    throw new System.ArgumentNullException("childObjects");
                }
                try
                {
                    // Appends this proxy and whatever the custom hook adds to the caller's list;
                    // the list is not cleared first.
                    InternalGetChildSubObjects(childObjects);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion GetChildSubObjects

            #region FindServerObject - Find the Server object.
            /// <summary>
            /// Find the server object.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject FindServerObject(int nServerObjectId)
            {
                return FindServerObject((long)nServerObjectId);
            }
            public override IObject FindServerObject(long nServerObjectId)
            {
                IObject retValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting SupportPinPosition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
                }
                try
                {
                    // Matches against server object ids, which for this class means the pin type
                    // OID held in the coupler, then the custom hook.
                    retValue = InternalFindServerObject(nServerObjectId);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.FindServerObject(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
                finally
                {
                    if (retValue != null)
                    {
                        Logger.DoLog("SupportPinPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("SupportPinPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                    }
                }
                return retValue;
            }
            #endregion FindServerObject

            #region IsReferencedInHierarchy - Checks if the given object reference ist referenced by this object or any subobject.
            /// <summary>
            /// Checks if the given object reference ist referenced by this object or any subobject.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override bool IsReferencedInHierarchy(int nOid)
            {
                return IsReferencedInHierarchy((long)nOid);
            }
            public override bool IsReferencedInHierarchy(long nOid)
            {
                using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
                {
                    bool retValue = false;
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting SupportPinPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                    }
                    try
                    {
                        // The wrapper logs the boolean result in finally; after an exception false
                        // is logged before the rethrow.
                        retValue = InternalIsReferencedInHierarchy(nOid);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SupportPinPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                    finally
                    {
                        Logger.DoLog("SupportPinPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
                    }
                    return retValue;
                }
            }
            #endregion IsReferencedInHierarchy
            
            #region Undo
            void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
            {
                // Only operation[0] is read, so the operation is expected to carry a single
                // property.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty objectProperty = operation[0];   //RollBack only for one Property

                PropertyId propertyId = objectProperty.Id;
                // origValue holds the value recorded by RollbackManager.Set before the change, for
                // example 1.65 when RadiusTolerance was changed to 2.0.
                object origValue = objectProperty.Value;
                // Switch for each property.
                switch (propertyId)
                {
                    case PropertyId.SupportPinPosition_OffsetX: //// (RWN) double
                        // Undo writes the backing field directly, with no service call; the server
                        // is not contacted here.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                        // The current and recorded values are swapped: with OffsetX now 12.5 and
                        // 10.0 recorded, the field returns to 10.0 and origValue becomes 12.5.
                        double doubleTempOffsetX = _fieldOffsetX;
                        // The cast to double works because the OffsetX setter recorded
                        // _fieldOffsetX, a double.
                        _fieldOffsetX = (double)origValue;
                        origValue = doubleTempOffsetX;
                        break;
                    case PropertyId.SupportPinPosition_OffsetY: //// (RWN) double
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                        double doubleTempOffsetY = _fieldOffsetY;
                        _fieldOffsetY = (double)origValue;
                        origValue = doubleTempOffsetY;
                        break;
                    case PropertyId.SupportPinPosition_RadiusTolerance: //// (RWN) double
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRadiusTolerance.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                        double doubleTempRadiusTolerance = _fieldRadiusTolerance;
                        _fieldRadiusTolerance = (double)origValue;
                        origValue = doubleTempRadiusTolerance;
                        break;
                    case PropertyId.SupportPinPosition_Required: //// (RWN) bool
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRequired.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                        bool boolTempRequired = _fieldRequired;
                        // origValue must be a bool here; the Required setter records
                        // _fieldRequired, which is one.
                        _fieldRequired = (bool)origValue;
                        origValue = boolTempRequired;
                        break;
                    case PropertyId.SupportPinPosition_PinType: //// (RWN) ProxyBiz.SupportPinType
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPinType + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", "Undo");
                        SupportPinType objectTempPinType = _fieldPinType;
                        // The pin type is restored as an object and the coupler is resynchronized
                        // from it: its OID when present, 0 when the recorded value was null,
                        // mirroring the setter's null branch.
                        _fieldPinType = (SupportPinType)origValue;
                        if (_fieldPinType != null)
                            _fieldPinTypeId.SetOID(_fieldPinType.OID_Long, SessionInstance);
                        else
                            _fieldPinTypeId.SetOID(0, SessionInstance);
                        origValue = objectTempPinType;
                        break;
                    default:  //// Handle all notifications that are not generated by the SiplacePro.meta model.
                        // Property ids not handled above are undone by OnCustomUndo.
                        origValue = OnCustomUndo(propertyId, origValue);
                        break;
                }
            }
            #endregion Undo

            #region InternalFindObject
            /// <summary>
            /// Internal find the object with the given Oid.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject InternalFindObject(int nOid)
            {
                return InternalFindObject((long)nOid);
            }
            public override IObject InternalFindObject(long nOid)
            {
                try
                {
                    // Matches this proxy's own OID first; otherwise the custom hook decides, and
                    // it may return null.
                    if (OID_Long == nOid)
                    {
                        return this;
                    }
                    return OnInternalFindObject(nOid);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalFindObject(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion InternalFindObject

            #region InternalFindObjectDeep - Starts a deep search in the object branch for the specified object.
            /// <summary>
            /// Starts a deep search in the object branch for the specified object.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject InternalFindObjectDeep(int nOid)
            {
                return InternalFindObjectDeep((long)nOid);
            }
            public override IObject InternalFindObjectDeep(long nOid)
            {
                try
                {
                    IObject findObject = null;
                    // Search order: this proxy, then the pin type object, built from the coupler
                    // if needed, then everything below the pin type, and last the custom hook.
                    if (OID_Long == nOid)
                    {
                        return this;
                    }
                    // If no instance so far create instance
                    if (_fieldPinType == null && _fieldPinTypeId.IsLoaded)
                    {
                        // A search can therefore create and cache the pin type object as a side
                        // effect, even when the OID sought is unrelated to it.
                        _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                    }
                    if (_fieldPinType != null)
                    {
                        if(_fieldPinType.OID_Long == nOid)
                        {
                            return _fieldPinType;
                        }
                        // Recursion goes into the pin type's own deep search; a non-null result
                        // ends the search here before the custom hook runs.
                        findObject = _fieldPinType.InternalFindObjectDeep(nOid);
                        if (findObject != null)
                        {
                            return findObject;
                        }
                    }
                    findObject = OnInternalFindObjectDeep(nOid);
                    return findObject;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            #endregion InternalFindObjectDeep

            #region InternalFindServerObject - Find the server Object.
            /// <summary>
            /// Internal find the Server object.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override IObject InternalFindServerObject(int nServerObjectId)
            {
                return InternalFindServerObject((long)nServerObjectId);
            }
            public override IObject InternalFindServerObject(long nServerObjectId)
            {
                try
                {
                    // Compares the server id with the coupler's OID rather than with OID_Long;
                    // only a loaded coupler can match, and the pin type object is built from it on
                    // demand.
                    if (_fieldPinTypeId.IsLoaded &&
                        (_fieldPinTypeId.OID == nServerObjectId))
                    {
                        // If no instance so far create instance
                        if (_fieldPinType == null)
                        {
                            _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                        }
                        Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPinType.ObjectType);
                        return _fieldPinType;
                    }
                    // Without a pin type match, the custom hook searches any further server
                    // references.
                    return OnInternalFindServerObject(nServerObjectId);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion InternalFindServerObject

            #region InternalGetChildServerObjects - Gets all child objects.
            /// <summary>
            /// Gets all chiuld objects.
            /// </summary>
            public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
            {
                try
                {
                    // Children are recorded one level below the caller: called with
                    // nHierarchyLevel 0, the pin type is entered at level 1 and passes 1 on, so
                    // its own children land at level 2.
                    int nLocalHierarchyLevel = nHierarchyLevel + 1;
                    // If no instance so far create instance
                    if (!bOnlyIncludeLoaded)
                    {
                        // With bOnlyIncludeLoaded false the pin type object is built from the
                        // coupler so it can be listed; with true only an already built instance is
                        // considered.
                        if (_fieldPinType == null && _fieldPinTypeId.IsLoaded)
                        {
                            _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                        }
                    }
                    // All Reference Properties
                    if (_fieldPinType != null && _fieldPinType.IsServerObject)
                    {
                        // An object already in the dictionary keeps its first recorded level, e.g.
                        // 3 from another branch stays 3 even though this path would give 1.
                        if (!dictServerObjects.ContainsKey(_fieldPinType))
                        {
                            dictServerObjects.Add(_fieldPinType, nLocalHierarchyLevel);
                        }
                        // The recursion into the pin type happens whether or not it was just
                        // added, so a shared pin type is walked once for each path that reaches
                        // it.
                        _fieldPinType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nLocalHierarchyLevel, dictServerObjects);
                    }
                    // The custom hook receives the already incremented level.
                    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nLocalHierarchyLevel, dictServerObjects);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion InternalGetChildServerObjects

            #region InternalGetChildSubObjects - Gets all child objects.
            /// <summary>
            /// Gets all child objects.
            /// </summary>
            public override void InternalGetChildSubObjects(List<IObject> childObjects)
            {
                // This proxy adds itself before the hook's entries; there is no null check at this
                // level, the public GetChildSubObjects wrapper provides it.
                try
                {
                    // Add ourself
                    childObjects.Add(this);

                    // Properties
                    OnInternalGetChildSubObjects(childObjects);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion InternalGetChildSubObjects

            #region InternalIsReferencedInHierarchy - Checks if the given object reference ist referenced by this object or any subobject.
            /// <summary>
            /// Checks if the given object reference ist referenced by this object or any subobject.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
            public override bool InternalIsReferencedInHierarchy(int nOid)
            {
                return InternalIsReferencedInHierarchy((long)nOid);
            }
            public override bool InternalIsReferencedInHierarchy(long nOid)
            {
                try
                {
                    // True when nOid is this proxy, the cached pin type or anything below it;
                    // otherwise the custom hook decides.
                    if (OID_Long == nOid)
                    {
                        return true;
                    }
                    // Note: Server Object Instances created for Association instances
                    // are released eventhough the subobject may be valid.
                    // The instance need to be created fresh in this case since the
                    // object initialization requires some of the data.
                    if (_fieldPinType != null)
                    {
                        if (_fieldPinType.OID_Long == nOid)
                        {
                            return true;
                        }
                        // Only an already built pin type is checked; unlike the deep search, this
                        // method does not create it from the coupler, so a reference held only as
                        // an OID is not found here.
                        if (_fieldPinType.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
                catch(Exception exc)
                {
                    Logger.DoLog("SupportPinPosition.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,exc);
                    throw;
                }
            }
            #endregion InternalIsReferencedInHierarchy
            #endregion Internal Methods

        }
    }
}
