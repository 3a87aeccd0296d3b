/*
 * Keeps a client-side copy of one gull-wing lead shape in step with a remote service. The public
 * constructors ask the service to create the object, with or without initial values, and pass the
 * returned data to LoadData. The internal constructors build the proxy from server data or a
 * create notification and register it under a parent. Each property setter sends the new value
 * over the channel from GetChannel, then records the previous value with RollbackManager and
 * updates its field, all under LockObject inside a retry loop. That loop ends on success, on a
 * rethrown non-communication exception, or when the shared attempt counter reaches the session
 * limit. Update notifications and IUndo.Undo change the same fields directly, and most Find
 * methods check this object's own OID before handing off to the OnInternal hooks.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one gull-wing lead shape. Every property write goes to the remote service first
    /// and is mirrored locally only after the call returns. Server notifications and undo write the
    /// fields directly, so they never call the service back.
    /// </summary>
    [Serializable()]
    public sealed class LeadGullwing : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// These field initialisers match the DefaultValue attributes on the properties
        /// (Reflectivity -1, SizeTolX 0.2, SizeTolY 0.05, Length 2, Width 0.5, ContactY 0.5,
        /// ContactX 1). They hold until LoadData copies the server's values over them.
        /// </summary>
        System.Drawing.Color _fieldColor;
        /// <summary>
        /// _fieldColor starts as default(Color), which equals Color.Empty, and this field starts at
        /// 0, which matches the 0x0 default on NotchWidth. Both change only through LoadData, a
        /// setter, an update notification, Undo or deserialization.
        /// </summary>
        double _fieldNotchWidth;
        /// <summary>
        /// Reflectivity is the only int field. Both the notification path and Undo unbox its value
        /// as Int32, so a value boxed as any other numeric type fails those casts.
        /// </summary>
        int _fieldReflectivity = -1;
        double _fieldSizeTolX = 0.2;
        double _fieldSizeTolY = 0.05;
        double _fieldLength = 2;
        double _fieldWidth = 0.5;
        double _fieldContactY = 0.5;
        double _fieldContactX = 1;

        #region Constructors

        /// <summary>
        /// No session is passed, so this overload calls the base class's parameterless constructor
        /// and uses whatever SessionInstance that provides. Callers of an Obsolete member get a
        /// compiler warning that points them to the overload taking a session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadGullwing(System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dLength, System.Nullable<double> dWidth, System.Nullable<double> dContactY, System.Nullable<double> dContactX, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dNotchWidth)
        {
            // The start message is written only at debug level. The failure message in the general
            // catch is logged at error level whatever the debug setting.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)");
            }

            // The transaction is committed only after the retry loop ends normally. If an
            // exception leaves the loop, disposal of the scope runs without Commit.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // The counter starts at zero for each construction. With MaxNumberOfRetryAttempts
                // at zero or less, the loop body never runs and no create call is made.
                int nNumberOfRetryAttempts = 0;
                // The lock is held for the whole loop, network calls and retries included, so
                // other code locking the same LockObject waits until creation finishes. LoadData
                // locks LockObject again on the same thread, which Monitor allows because it is
                // reentrant.
                lock (LockObject)
                {
                    // The counter is passed by ref to the helpers, so they decide how each
                    // dead-service check or communication failure counts toward
                    // MaxNumberOfRetryAttempts. A successful call leaves the loop through break.
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Each pass has its own try, so a communication failure ends only the
                        // current pass. The while condition is then checked again with whatever
                        // value the helper left in the counter.
                        try
                        {
                            // The service is called only while it is known to be alive or the
                            // session is still initializing. Otherwise ForceCheckAlive runs and
                            // the loop tries again.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // A fresh data object is built on each pass, so a retry never
                                // carries state from a failed attempt. Arguments left null keep
                                // whatever value the new data object starts with.
                                Contracts.Data.Business.Objects.LeadGullwing leadGullwingData = new Contracts.Data.Business.Objects.LeadGullwing();

                                if (nReflectivity.HasValue)
                                {
                                    leadGullwingData.Reflectivity = nReflectivity.Value;
                                }

                                if (dSizeTolX.HasValue)
                                {
                                    leadGullwingData.SizeTolX = dSizeTolX.Value;
                                }

                                if (dSizeTolY.HasValue)
                                {
                                    leadGullwingData.SizeTolY = dSizeTolY.Value;
                                }

                                if (dLength.HasValue)
                                {
                                    // For example, passing dLength 3 and null for everything else
                                    // sends a data object whose Length is 3 and whose other eight
                                    // properties keep their starting values. LoadData then copies
                                    // all nine values back from what the server returns.
                                    leadGullwingData.Length = dLength.Value;
                                }

                                if (dWidth.HasValue)
                                {
                                    leadGullwingData.Width = dWidth.Value;
                                }

                                if (dContactY.HasValue)
                                {
                                    leadGullwingData.ContactY = dContactY.Value;
                                }

                                if (dContactX.HasValue)
                                {
                                    leadGullwingData.ContactX = dContactX.Value;
                                }

                                // objColor is a nullable struct, so null means no colour was
                                // given. That is not the same as passing Color.Empty, which is a
                                // real value and is sent.
                                if (objColor.HasValue)
                                {
                                    leadGullwingData.Color = objColor.Value;
                                }

                                if (dNotchWidth.HasValue)
                                {
                                    leadGullwingData.NotchWidth = dNotchWidth.Value;
                                }

                                // The server creates the object and returns its data. LoadData
                                // then assigns the OID and registers this instance in the session
                                // cache.
                                LoadData(GetChannel().CreateWithInitialData(leadGullwingData));
                                // A successful call proves the connection, so the alive flag is
                                // restored for later callers.
                                SessionInstance.IsServiceAlive = true;
                                // break leaves only the while loop. The lock is then released and
                                // Commit runs after it.
                                break;
                            }

                            // No service call is made on this path. The next pass reads
                            // IsServiceAlive and IsInitializing again before it decides whether to
                            // call the service.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            // Communication and socket failures are retried. Any other exception
                            // is logged and rethrown at once without a retry.
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            // SocketException does not derive from CommunicationException, so it
                            // needs its own catch to be retried instead of reaching the general
                            // handler, which rethrows.
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // throw without an operand rethrows the same exception object with its
                            // original stack trace. The log text lists the parameter types, which
                            // tells this overload's failures apart from the session overload's.
                            Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Commit runs after the lock has been released and only when the loop ended
                // without an exception.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Follows the same create-with-initial-values sequence as the obsolete overload.
        /// base(session) hands the given session to the base class before any use of
        /// SessionInstance below, so the channel lookup and cache calls work against that session.
        /// </summary>
        public LeadGullwing(System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dLength, System.Nullable<double> dWidth, System.Nullable<double> dContactY, System.Nullable<double> dContactX, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dNotchWidth, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)");
            }

            // The scope is created before the lock is taken and disposed after the lock is
            // released, so the transaction spans the whole retry loop.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                int nNumberOfRetryAttempts = 0;
                lock (LockObject)
                {
                    // Each pass does one of three things: it makes the create call and breaks, it
                    // runs ForceCheckAlive, or it lands in a catch. Only the first ends the loop
                    // early without an exception.
                    while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets calls through while the session is being set up,
                            // even if the alive flag is still false.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                Contracts.Data.Business.Objects.LeadGullwing leadGullwingData = new Contracts.Data.Business.Objects.LeadGullwing();

                                if (nReflectivity.HasValue)
                                {
                                    leadGullwingData.Reflectivity = nReflectivity.Value;
                                }

                                if (dSizeTolX.HasValue)
                                {
                                    leadGullwingData.SizeTolX = dSizeTolX.Value;
                                }

                                if (dSizeTolY.HasValue)
                                {
                                    leadGullwingData.SizeTolY = dSizeTolY.Value;
                                }

                                if (dLength.HasValue)
                                {
                                    leadGullwingData.Length = dLength.Value;
                                }

                                if (dWidth.HasValue)
                                {
                                    leadGullwingData.Width = dWidth.Value;
                                }

                                if (dContactY.HasValue)
                                {
                                    leadGullwingData.ContactY = dContactY.Value;
                                }

                                if (dContactX.HasValue)
                                {
                                    leadGullwingData.ContactX = dContactX.Value;
                                }

                                if (objColor.HasValue)
                                {
                                    leadGullwingData.Color = objColor.Value;
                                }

                                if (dNotchWidth.HasValue)
                                {
                                    leadGullwingData.NotchWidth = dNotchWidth.Value;
                                }

                                // The local fields are not set from the arguments. They are filled
                                // from the object the server returns, so the proxy ends up holding
                                // the server's values, including any the server changed.
                                LoadData(GetChannel().CreateWithInitialData(leadGullwingData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        catch (System.ServiceModel.CommunicationException ceEx)
                        {
                            // WCF FaultException derives from CommunicationException, so faults
                            // returned by the service land here and are counted and retried like
                            // transport failures. TimeoutException does not derive from it and
                            // goes to the general catch instead.
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // This log text differs from the obsolete overload's only by the
                            // session parameter.
                            Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Fixed rotation with no setter. It matches Angle, which holds the same 90 degrees in
        /// radians.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(90d)]
        public double AngleDegrees
        {
            // No field backs this value, so LoadData, update notifications and Undo never change
            // it, and no setter sends it to the server.
            get
            {
                return 90.0;
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(1.570796326795)]
        public double Angle
        {
            get
            {
                // 1.570796326795 is pi/2, that is 90 degrees in radians, matching AngleDegrees.
                return 1.570796326795;
            }
        }

        // Called after object is deserialized and is responsible to set object in "session instance mode"
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be restored before the cache lookup below, because the cache
            // registration goes through _session.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // If _session is still null after the call above, cache registration is skipped, but
            // SetParentsAfterDeserialization below still runs.
            if (_session != null)
            {
                // Only resource objects go into the static non-server cache. Other deserialized
                // instances are not registered here.
                if (IsResourceObject)
                {
                    // The key is OID_Long as restored by deserialization, the same key LoadData
                    // uses when it adds a resource object to the static cache.
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }

            //because of the way we handle BinaryFormatter we need to force SetParent after Deserialize
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a server object without initial values and loads the result. Callers get a
        /// compiler warning that points to the session overload.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadGullwing()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing()");
            }

            // Unlike the overloads that take initial values, this path creates the object without
            // a TransactionScope.
            int nNumberOfRetryAttempts = 0;
            // Uses the same lock and retry pattern as the other constructors, and LoadData's own
            // lock on LockObject re-enters from this thread.
            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // Plain Create leaves every property at the server-side default until
                            // LoadData copies the values back.
                            LoadData(GetChannel().Create());
                            // The flag is set only after LoadData returns. If LoadData throws
                            // something other than a communication or socket error, the exception
                            // is rethrown and the flag is left as it was.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadGullwing(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless overload. It differs only in passing
        /// session to the base and in the text of its error log.
        /// </summary>
        public LeadGullwing(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                // The debug message matches the parameterless overload's, so only the error text
                // in the general catch tells the two apart.
                Logger.DoLog("Starting LeadGullwing()");
            }

            int nNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadGullwing(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        // Used when getting leadgullwing from server
        internal LeadGullwing(Contracts.Data.Business.Objects.LeadGullwing data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Passing true here also adds this object to the parent's association collection. The
            // overloads that take an aid pass false and store the aid themselves.
            this.SetParent(parent);
            // The parent is set before LoadData, so anything LoadData runs, OnLoadDataComplete
            // included, already has the parent. LoadData takes LockObject itself, because this
            // constructor holds no lock.
            LoadData(data);
            // Registration with the parent comes after LoadData has set the OID from the server
            // data.
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Used when getting leadgullwing from Server with a known parent aid
        internal LeadGullwing(Contracts.Data.Business.Objects.LeadGullwing data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Uses the same sequence as the constructor above, except that the caller supplies the
            // association id instead of leaving it to the base constructor.
            this.SetParent(parent);
            LoadData(data);
            // The aid is assigned after LoadData, so whatever LoadData leaves behind cannot
            // replace the known association id.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Used Internally when Server sends a client a LeadGullwing
        internal LeadGullwing(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // base(session, notificationCreate) receives the create notification first. Here the
            // parent is set and the type fixed before any update packets are applied.
            this.SetParent(parent);

            // Set Type
            UpdateObjectType(ObjectType.LeadGullwing);
            // apply initial property values if any
            if (notificationCreate.NotificationUpdate != null)
            {
                // Initial values go through the same packet switch as later updates, so they are
                // written straight into the fields with their packet versions, colour aside, and
                // make no service calls.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object is marked loaded only after any initial update packets have been applied.
            this.IsLoaded = true;
            // Cache registration comes last, once the type, values and IsLoaded are all in place.
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Used when Client wants to create LeadGullwing with a known parent aid
        internal LeadGullwing(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Unlike the public constructors, this one takes no lock and runs no retry loop,
            // because it builds only local state.
            this.SetParent(parent);

            // Set Type
            UpdateObjectType(ObjectType.LeadGullwing);

            // Nothing is loaded from the server here, so this aid and the constructor defaults are
            // the only state until notifications arrive.
            _aid = aid;

            // IsLoaded is set to true even though nothing was loaded. For a resource object this
            // makes a later LoadData return early.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Data Handling

        // Only use when downcasting to Data due to Lack of generic invariants in visual studio 2010/dotnet 4.0.
        // Required because we do not have invariant generics in LoadData and because we want to pass along a base class into LoadData
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A data object of any other type is silently ignored. No exception is thrown and
            // nothing is loaded.
            Contracts.Data.Business.Objects.LeadGullwing downcast = data as Contracts.Data.Business.Objects.LeadGullwing;
            if (downcast != null)
            {
                // The same data object is passed on, so LoadData may still rewrite its OID_Long
                // when that OID is negative and mapped.
                LoadData(downcast);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.LeadGullwing data)
        {
            // Every load runs under LockObject. Callers that already hold it, such as the
            // constructors, the setters and Reload, re-enter the lock on the same thread without
            // blocking.
            lock (this.LockObject)
            {
                // A resource object that is already loaded is never reloaded. This also makes
                // Reload a no-op for such objects.
                if (this.IsLoaded && IsResourceObject)
                {
                    // The early return happens before any logging, OID change or cache call, so
                    // the object keeps its OID, its fields and its cache entries.
                    return;
                }

                // data must not be null. This log call is the first to read data.OID_Long and
                // would throw NullReferenceException.
                Logger.DoLog("Loading LeadGullwing with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are being replaced, and becomes true again
                // only at the end of a load that completes.
                this.IsLoaded = false;

                // A negative OID is remapped through MapOids when the session has an entry for it.
                // This lets the object take the id recorded there instead of keeping the negative
                // one. An unmapped negative OID is kept as is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // For example, if MapOids maps -7 to 1200, data.OID_Long is rewritten to 1200
                    // and the object is cached under 1200. With no entry for -7, the OID stays -7.
                    // The write changes the caller's data object as well.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before the cache calls below, because both caches are keyed
                // by OID_Long.
                SetOid(data.OID_Long);

                // base.LoadData receives the data after the OID rewrite, so the base class sees
                // the final OID too.
                base.LoadData(data);

                // Every load adds the object to the newly-created cache under OID_Long, whether or
                // not it is a resource object. Resource objects are also added to the static cache
                // further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                //loadObjectData               

                _fieldReflectivity = data.Reflectivity;
                // The fields are copied without the equality checks or rollback entries the
                // setters use, so a load never adds undo history.
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldContactY = data.ContactY;
                _fieldContactX = data.ContactX;
                // Color is copied as is. A named colour from the server therefore stays named, and
                // the Color setter's Equals check compares against that name.
                _fieldColor = data.Color;
                _fieldNotchWidth = data.NotchWidth;

                if (IsResourceObject)
                {
                    // The static cache entry is added after all fields are copied, so an object
                    // found there already holds the loaded values.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                //set the object type for non-server object
                UpdateObjectType(ObjectType.LeadGullwing);
                // The completion hook runs after all fields and the object type are set, so it
                // sees a fully populated object.
                this.OnLoadDataComplete(data);

                // This line is reached only when every step above has completed. An exception
                // leaves IsLoaded false and releases the lock.
                this.IsLoaded = true;
            }
        }

        #endregion
        #region Others

        /// <summary>
        /// Reads this object's current server state and passes it to LoadData. It opens no
        /// TransactionScope and records no rollback entries.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing.Reload()");
            }

            int nNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // Reload reads the server copy by OID, parent and server object id,
                            // and passes it through LoadData. For resource objects that are
                            // already loaded, LoadData returns without changing anything.
                            Contracts.Data.Business.Objects.LeadGullwing data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            // The flag is set even when LoadData returned early for a loaded
                            // resource object, because the service call itself succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        // Communication errors during Reload are retried like those of the other
                        // calls. Reload writes no transaction and no rollback entry, so a failed
                        // pass leaves local state as it was.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadGullwing.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion
        #region Attributes

        /// <summary>
        /// The range -1 to 100 is declared in the attribute, but this setter does not check it.
        /// Whatever value arrives is sent to the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1, 100)]
        [System.ComponentModel.DefaultValue(-1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Reflectivity
        {
            get
            {
                // Getters return the field with no lock and no service call, so a read shows the
                // last local update, whether it came from a setter, LoadData, a notification or
                // Undo.
                return _fieldReflectivity;
            }
            set
            {
                // Writing a value equal to the current one returns before any server call, so it
                // adds no rollback entry and opens no transaction.
                if (_fieldReflectivity.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // For example, with Reflectivity at -1, setting 50 sends 50 to the server,
                    // records -1 for rollback, and then stores 50. Setting 50 again returns at the
                    // equality check with no call and no entry.
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server is updated first. If this call throws, the local
                                    // field and the rollback log are both left unchanged.
                                    GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldReflectivity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Reflectivity, this);
                                    // The field changes only after the server call and the
                                    // rollback record have both completed, so the field never
                                    // shows a value the server has not accepted.
                                    _fieldReflectivity = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The declared range of 0 to 100 is not checked in this setter.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN, unlike ==, so writing NaN twice makes
                // only one server call. 0.0 and -0.0 also compare as equal, so switching between
                // them is skipped.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The call carries OID_Long, ParentId_Long and ServerObjectId,
                                    // the same three ids Reload uses to address this object on the
                                    // server.
                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolX, this);
                                    // For example, SizeTolX 0.2 to 0.3: the server receives 0.3,
                                    // rollback records 0.2 under LeadGullwing_SizeTolX, and the
                                    // field then reads 0.3.
                                    _fieldSizeTolX = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Range and default attributes are metadata for code that reads them by reflection. This
        /// setter treats every double the same way and forwards it.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.05)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // The comparison is exact. Two doubles that print alike but differ in their last
                // bits are not Equal, so such a write still reaches the server.
                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolY, this);
                                    _fieldSizeTolY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Length and Width declare a range of 0 to 300. The other double properties declare 0 to
        /// 100. None of the setters check these ranges.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall length of a lead in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                if (_fieldLength.Equals(value))
                {
                    return;
                }

                // Each setter opens and commits its own TransactionScope, so setting Length and
                // then Width runs two scopes, one after the other.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Length, this);
                                    // Length 2 to 5: service call with 5, rollback entry holding
                                    // 2, field 5. A second write of 5 stops at the equality check
                                    // and adds no entry.
                                    _fieldLength = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                if (_fieldWidth.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // If this call fails with a communication error, no rollback
                                    // entry is written and the next pass retries the same value. A
                                    // successful write therefore adds exactly one entry.
                                    GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Width, this);
                                    _fieldWidth = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lead width in mm's that contacts the circuit board when placed.  This value will typically be equal to lead width.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ContactY
        {
            get
            {
                return _fieldContactY;
            }
            set
            {
                if (_fieldContactY.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // No code in this class ties ContactY to Width. Each is sent,
                                    // recorded and stored on its own.
                                    GetChannel().set_ContactY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldContactY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactY, this);
                                    _fieldContactY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double ContactY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lead length in mm's that contacts the circuit board when placed.  This value will always be less than total lead length.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ContactX
        {
            get
            {
                return _fieldContactX;
            }
            set
            {
                if (_fieldContactX.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // ContactX and Length are written in separate calls and
                                    // transactions, and each write gets its own rollback entry.
                                    GetChannel().set_ContactX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldContactX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactX, this);
                                    _fieldContactX = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double ContactX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// DefaultValueAttribute(null) gives null as the declared default, but Color is a struct,
        /// so the field itself starts as Color.Empty.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color of the lead.")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals compares the colour's name and state as well as its ARGB value. A
                // named colour and an identical ARGB colour therefore count as different and
                // trigger a server call.
                if (_fieldColor.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Color is a struct, so the value reaches the channel and the
                                    // field as a copy. Later changes to the caller's variable do
                                    // not affect this proxy.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Color, this);
                                    _fieldColor = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// DefaultValue(0x0) is the int 0 while the property is a double. The field starts at 0.0,
        /// the same number.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0x0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("LeadGullwing and LeadWrapAround may have a notch or a hole that should be considered by image processing. In this case, the 'Notch Width' attribute can be used to specify the approximate width of the notch.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double NotchWidth
        {
            get
            {
                return _fieldNotchWidth;
            }
            set
            {
                if (_fieldNotchWidth.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // A failure here that is neither a communication nor a socket
                                    // error is logged and rethrown, and NotchWidth keeps its old
                                    // local value.
                                    GetChannel().set_NotchWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Rollback, set new value
                                    this.RollbackManager.Set(_fieldNotchWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_NotchWidth, this);
                                    _fieldNotchWidth = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                            }
                            catch (System.ServiceModel.CommunicationException ceEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadGullwing:double NotchWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }
        #endregion
        #region Associations

        /// <summary>
        /// Tells the service that this object's association id has changed. It uses the same retry
        /// loop as the setters, but opens no TransactionScope and records no rollback entry.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing.OnUpdatedAssociation()");
            }

            int nNumberOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // The association id is narrowed to int for the service call.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ceEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ceEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadGullwing.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion
        #region Channel

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadGullwing GetChannel()
        {
            // The channel is looked up by contract name on every call rather than cached on the
            // instance.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadGullwing>("ILeadGullwing", SessionInstance);
        }

        /// <summary>
        /// IProxy hands out the same kind of channel the proxy uses for its own calls, looked up
        /// again through SessionManager on each call.
        /// </summary>
        Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion

        #region Notifications

        /// <summary>
        /// All handling is left to OnCustomProcessCreateNotification. This class creates no
        /// sub-objects from the notification itself.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var nPropertyId = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        // Return true from the custom operation to inhibit any further action by generated code
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A true result from the custom hook stops any further handling of the deletion.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Writes server-sent values straight into the fields. Unlike the setters, it takes no
        /// lock, opens no transaction and adds no rollback entry.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. Each packet carries its own property version, which is
            // passed along with the new value.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int propertyVersion = updatePacket.Version;
                // PropertyId_Int is cast to the enum with no range check. An id that matches no
                // case goes to the default branch.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.LeadGullwing_Reflectivity:
                        // NewValue is unboxed as Int32, which needs a value boxed as exactly int.
                        // A boxed long or short throws InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_Reflectivity, propertyVersion, ref _fieldReflectivity, (System.Int32)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_SizeTolX:
                        // The double cases likewise need a boxed double. A boxed int 2, for
                        // instance, does not unbox to 2.0 and throws.
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_SizeTolX, propertyVersion, ref _fieldSizeTolX, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_SizeTolY:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_SizeTolY, propertyVersion, ref _fieldSizeTolY, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_Length:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_Length, propertyVersion, ref _fieldLength, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_Width:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_Width, propertyVersion, ref _fieldWidth, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_ContactY:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_ContactY, propertyVersion, ref _fieldContactY, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_ContactX:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_ContactX, propertyVersion, ref _fieldContactX, (System.Double)updatePacket.NewValue);
                        break;
                    case PropertyId.LeadGullwing_Color:
                        // Colour arrives in ColorValue rather than NewValue and is assigned
                        // directly, without a version.
                        this._fieldColor = (System.Drawing.Color)updatePacket.ColorValue;
                        break;
                    case PropertyId.LeadGullwing_NotchWidth:
                        this.SetVersionAndUpdate(PropertyId.LeadGullwing_NotchWidth, propertyVersion, ref _fieldNotchWidth, (System.Double)updatePacket.NewValue);
                        break;
                    default:
                        // Property ids not handled above go to the custom hook instead of being
                        // dropped.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #endregion
        #region Find

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // An int OID widens to long without loss. The int overloads only forward to the long
            // ones.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging and returns its result unchanged, which may be
        /// null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged in finally, so a failed lookup that throws is also logged
                // as not found.
                if (result != null)
                {
                    // result.GetType().Name gives the runtime type, so a match on this object
                    // itself logs LeadGullwing.
                    Logger.DoLog("LeadGullwing[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadGullwing[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Follows the same logging pattern as FindObject, but delegates to InternalFindObjectDeep,
        /// whose fallback is OnInternalFindObjectDeep instead of OnInternalFindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("LeadGullwing[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadGullwing[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, because the finally log reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw (new System.ArgumentNullException("dictServerObjects"));
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The level is passed as the caller gave it. InternalGetChildServerObjects adds
                // one before calling the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers the whole dictionary, including entries the caller added before
                // this call.
                Logger.DoLog("LeadGullwing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Unlike GetChildServerObjects, this method writes no debug start message and no result
        /// message. Only failures are logged.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw (new System.ArgumentNullException("childObjects"));
            }

            try
            {
                // The list receives this object first and then whatever the hook adds.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wraps InternalFindServerObject with logging. The finally block logs a not-found line
        /// whenever the result is null, including when an exception is rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("LeadGullwing[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadGullwing[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true for this object's own OID or when the hook says so. The finally block logs
        /// the result even when an exception is rethrown, and in that case it logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadGullwing[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadGullwing[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }

            return result;
        }

        /// <summary>
        /// Each case casts the stored object back to the exact field type. A null or differently
        /// boxed value throws NullReferenceException or InvalidCastException during unboxing, and
        /// the field keeps its value.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is applied, and it touches one property.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            Object oldValue = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.LeadGullwing_Reflectivity:
                    // Undo writes the field directly. It makes no server call and adds no new
                    // rollback entry.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldReflectivity.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        // The current value is swapped with the stored one, so oldValue ends up
                        // holding the value that was undone.
                        object temp = this._fieldReflectivity;
                        // For example, if the field holds 50 and the stored value is -1, the field
                        // becomes -1 and oldValue then holds 50.
                        this._fieldReflectivity = (System.Int32)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_SizeTolX:
                    // The log line shows the current value before the swap and the stored one,
                    // both through ToString, which formats doubles with the current culture.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldSizeTolX;
                        this._fieldSizeTolX = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_SizeTolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldSizeTolY;
                        this._fieldSizeTolY = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLength.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldLength;
                        this._fieldLength = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldWidth.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldWidth;
                        this._fieldWidth = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_ContactY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldContactY.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldContactY;
                        this._fieldContactY = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_ContactX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldContactX.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldContactX;
                        this._fieldContactX = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldColor;
                        // Color is unboxed from object like the numeric fields. A stored
                        // Color.Empty puts the field back at its starting value.
                        this._fieldColor = (System.Drawing.Color)oldValue;
                        oldValue = temp;
                    }
                    break;
                case PropertyId.LeadGullwing_NotchWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldNotchWidth.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                    {
                        object temp = this._fieldNotchWidth;
                        this._fieldNotchWidth = (System.Double)oldValue;
                        oldValue = temp;
                    }
                    break;

                default:
                    // Ids not handled by a case in this class go to OnCustomUndo, and its return
                    // value replaces oldValue.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                    break;
            }
        }
        #endregion

        #region Internal Find
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object matches its own OID before the search goes on to the hook.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // When the OID differs, the hook's answer, possibly null, is returned unchanged.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // The failure is logged here and logged again by the public FindObject wrapper
                // when the call came through it, and both rethrow.
                Logger.DoLog("LeadGullwing.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Same shape as InternalFindObject, but the fallback is the deep hook.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No check against this object's own id is made here. Only the hook decides the
                // result.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so the increment marks the child depth only for
                // the hook. The caller's count is unchanged. For example, a call at level 2 passes
                // 3 to the hook.
                nHierarchyLevel++;
                // The hook receives the same dictionary, so anything it adds shows up in the
                // caller's count.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so a parent always comes before its
                // sub-objects in the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object counts as referenced when the id is its own. Otherwise the hook
                // decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                // For any other id, the hook's answer is returned, and false from the hook means
                // not referenced.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadGullwing.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
