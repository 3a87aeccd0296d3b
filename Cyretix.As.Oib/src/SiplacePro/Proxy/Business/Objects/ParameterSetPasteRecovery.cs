/*
 * Keeps a client-side copy of a service object holding one integer value (Rate) and three double
 * values, and keeps it in step with a service reached through a per-session channel. Data arrives
 * from a service call (create or reload), from a data contract handed in by a parent, or from
 * create and update notifications, and each route writes the same four fields. The property
 * setters send a new value to the service first, record the old value with the rollback manager
 * and only then change the field, all inside a transaction scope; IUndo.Undo later swaps a
 * recorded value back into its field. Every service call runs in the same retry loop under the
 * object's lock. The find and hierarchy methods check this object's own OID and pass everything
 * else to base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    #endregion

    // ReSharper disable ExplicitCallerInfoArgument
    /// <summary><para>Class that represents 'ParameterSetPasteRecovery' in the object model.</para></summary>
    [Serializable()]
    public sealed class ParameterSetPasteRecovery : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Backing value for Rate. It is written by LoadData, by update notifications, by the
        /// setter after a successful service call, and by Undo. The property declares a range of 0
        /// to 500, but nothing in this class checks that range.
        /// </summary>
        private int _fieldRate;
        /// <summary>
        /// Backing value for Pressure, written by the same four routes as Rate. The declared range
        /// is 0 to 12, and it is not checked here.
        /// </summary>
        private double _fieldPressure;
        /// <summary>
        /// Backing value for FrontRecoveryDistance, written by the same four routes. The declared
        /// range is 0 to 15, and it is not checked here.
        /// </summary>
        private double _fieldFrontRecoveryDistance;
        /// <summary>
        /// Backing value for RearRecoveryDistance, written by the same four routes. The declared
        /// range is 0 to 15, and it is not checked here.
        /// </summary>
        private double _fieldRearRecoveryDistance;

        #endregion

        #region Constructors/Initialization

        /// <summary>
        /// Initializes a new ParameterSetPasteRecovery instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetPasteRecovery(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetPasteRecovery()
            : base()
        {
            // A disposable logging context scope wraps the whole create sequence, so the scope is
            // closed even when the call below throws.
            using (new Log4NetRuntimeContextScope("ParameterSetPasteRecovery()"))
            {
                // The start message is written only when debug logging is enabled; the error
                // message further down is written in every case.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery()");
                }

                // ReSharper disable NotAccessedVariable
                int nRetryCount = 0;
                // ReSharper restore NotAccessedVariable
                lock (this.LockObject)
                {
                    // This retry loop is shared by every service call in this class. The counter
                    // is passed by reference to the two helper methods, and nothing else here
                    // increments it, so the helpers decide how many attempts are spent. Once the
                    // counter reaches the session's MaxNumberOfRetryAttempts, the loop ends
                    // without another attempt. With a limit of 3, for example, three counted
                    // failures end it.
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is not initializing and the service is flagged as
                            // not alive, no create call is made and the helper probes the service
                            // instead, possibly advancing the counter. During initialization the
                            // call is attempted even if the flag says the service is down.
                            if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            else
                            {
                                // Create asks the service for a new object, and its returned data
                                // goes straight into LoadData. LoadData sets the OID, registers
                                // the object in the session cache and copies the four values.
                                LoadData(GetChannel().Create());

                                // A successful call sets the alive flag on the shared session.
                                // Later calls from any object in that session then skip the
                                // liveness probe until the flag is cleared again.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            // Communication and socket failures are passed to the helper together
                            // with the counter, and the loop tries again. The exception is not
                            // rethrown at this point.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (Exception objExc)
                        {
                            // Any other exception ends the loop at once. It is logged with this
                            // constructor's name and rethrown unchanged, so construction fails.
                            Logger.DoLog("ParameterSetPasteRecovery(): Got exception!", Logger.LogLevel.Error, objExc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new ParameterSetPasteRecovery instance.
        /// </summary>
        /// <param name="session">The session to use for object creation.</param>
        public ParameterSetPasteRecovery(Session session)
            : base(session)
        {
            // This is the same create sequence as the parameterless constructor. The only
            // difference in the shown code is that the session is passed to the base constructor,
            // and SessionInstance is read from there.
            using (new Log4NetRuntimeContextScope("ParameterSetPasteRecovery(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery()");
                }

                // ReSharper disable NotAccessedVariable
                int nRetryCount = 0;
                // ReSharper restore NotAccessedVariable
                lock (this.LockObject)
                {
                    // As above, the counter moves only through the ref arguments of the helper
                    // calls below, and the loop stops at the session's retry limit.
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            else
                            {
                                // The create result is loaded while this lock is still held, and
                                // LoadData takes the same lock again. That is allowed because a C#
                                // lock is reentrant for the thread that already owns it.
                                LoadData(GetChannel().Create());

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (Exception objExc)
                        {
                            // The message names the session constructor, so failures from the two
                            // create paths can be told apart in the log.
                            Logger.DoLog("ParameterSetPasteRecovery(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, objExc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new ParameterSetPasteRecovery instance.
        /// </summary>
        /// <param name="data">The contact to copy data from.</param>
        /// <param name="parent">The object to parent.</param>
        /// <param name="session">The session to use for this object.</param>
        internal ParameterSetPasteRecovery(SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery data, IObject parent, Session session)
            : base(session)
        {
            // This is the only constructor that passes true as the first SetParent flag. The order
            // is parent first, then loading, then the parent's sub-object cache, so the object
            // enters that cache only after SetOid inside LoadData has given it its OID.
            SetParent(parent, true, true);
            // No service call is made here. The data contract comes from the caller, so this path
            // has no retry loop and no liveness check.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Initializes a new ParameterSetPasteRecovery instance.
        /// </summary>
        /// <param name="data">The contact to copy data from.</param>
        /// <param name="parent">The object to parent.</param>
        /// <param name="aid">The association ID.</param>
        /// <param name="session">The session to use for this object.</param>
        internal ParameterSetPasteRecovery(SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Same as the previous constructor, except that the first SetParent flag is false and
            // an association ID is stored. _aid is assigned after loading and before the object is
            // added to the parent's cache.
            SetParent(parent, false, true);
            LoadData(data);
            // The stored association ID is what OnUpdatedAssociation later sends to the service.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initialize the ParameterSetPasteRecovery object
        /// </summary>
        /// <param name="parent">The Parent of this object</param>
        /// <param name="notificationCreate">Notification object</param>
        /// <param name="session">The session to use for this object.</param>
        internal ParameterSetPasteRecovery(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // This object is built from a create notification rather than a service call, and the
            // base constructor also receives that notification.
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which sets it on the other
            // paths, is not called here.
            UpdateObjectType(ObjectType.ParameterSetPasteRecovery);

            // When the notification carries no update part, the four values keep their C# defaults
            // of 0 and nothing is fetched to fill them.
            if (notificationCreate.NotificationUpdate != null)
            {
                //We are creating an created object by using the update notification because we don't need to call the DAO to get the data from the database.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set whether or not an update was applied, so the object counts as loaded
            // with whatever values it holds.
            this.IsLoaded = true;

            //Add the newly create object association cache.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initialize the newly created ParameterSetPasteRecovery object
        /// </summary>
        /// <param name="parent">The Parent of this object</param>
        /// <param name="aid">The association ID.</param>
        /// <param name="session">The session to use for this object.</param>
        internal ParameterSetPasteRecovery(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // No data is supplied on this path. LoadData and SetOid are not called, the four
            // values stay at 0, and the object is marked as loaded straight away with the given
            // association ID.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ParameterSetPasteRecovery);

            this._aid = aid;
            this.IsLoaded = true;

            //Add the newly create object association cache.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Method Overrides

        /// <summary>
        /// Loading entry point for the common base data type. The as-cast yields null both for null
        /// input and for any other concrete type, and such input is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery actualData = data as SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery;
            if(actualData != null)
            {
                LoadData(actualData);
            }
        }

        /// <summary>
        /// Copies a service data contract into this object under the lock. It is reached from the
        /// constructors, from Reload and from LoadDataFromBase, and it may run more than once for
        /// the same object.
        /// </summary>
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery data)
        {
            lock (this.LockObject)
            {
                // An already loaded resource object is never loaded again. Data passed in,
                // including data fetched by Reload, is ignored, so its values change only through
                // the setters, notifications or Undo.
                if (this.IsLoaded && this.IsResourceObject)
                    return;

                Logger.DoLog("Loading ParameterSetPasteRecovery with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the rest of the load and becomes true only at the end,
                // so if a step throws it remains false.
                this.IsLoaded = false;

                //Check if we need to do an Oid mapping.
                if(data.OID_Long < 0)
                {
                    // A negative OID is looked up in the session's mapping table and replaced when
                    // a mapping exists. For example, -7 mapped to 1042 becomes 1042. The incoming
                    // data object itself is changed, and a negative OID without a mapping is kept
                    // as it is.
                    if(this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                        data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs after the mapping, so every later step, including both cache
                // registrations, uses the mapped OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Each load that gets past the early return registers the object again under its
                // OID as a newly created non-server object in the session cache.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Values are copied from the contract as they are, with no range check and no
                // rollback record.
                this._fieldRate= data.Rate;
                this._fieldPressure= data.Pressure;
                this._fieldFrontRecoveryDistance= data.FrontRecoveryDistance;
                this._fieldRearRecoveryDistance= data.RearRecoveryDistance;


                // Resource objects are also registered in the static cache under the same OID.
                // OnDeserialization repeats this registration after deserialization.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // UpdateObjectType and the completion hook run after the fields are set, so the
                // hook sees the new values. IsLoaded is switched on only after the hook returns.
                UpdateObjectType(ObjectType.ParameterSetPasteRecovery);
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }


        /// <summary>
        /// Reloads this object.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data for this object from the service and loads it, using the same
            // logging scope and retry loop as the create constructors.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery.Reload()");
                }

                // ReSharper disable NotAccessedVariable
                int nRetryCount = 0;
                // ReSharper restore NotAccessedVariable
                lock (this.LockObject)
                {
                    // Same retry loop as the constructors. When the session is not initializing
                    // and the service is flagged down, a probe runs instead of the reload.
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            else
                            {
                                // The object is addressed by its OID, its parent ID and its server
                                // object ID, the same three values the setters send. The result
                                // goes through LoadData, so for an already loaded resource object
                                // the fetched values are discarded by that method's early return.
                                SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                LoadData(data);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (Exception objExc)
                        {
                            // Non-communication failures are logged under the Reload name and
                            // rethrown, leaving the fields as they were.
                            Logger.DoLog("ParameterSetPasteRecovery.Reload(): Got exception!", Logger.LogLevel.Error, objExc);
                            throw;
                        }
                    }
                }
            }
        }


        #endregion


        #region Attributes/Associations
        /// <summary>
        /// Rate.
        /// </summary>
        [Documentation("")]
        [RangeValue(0, 500)]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Rate
        {
            // The getter reads the cached field only and makes no service call. The value changes
            // through LoadData, notifications, this setter or Undo.
            get
            {
                return this._fieldRate;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int Rate"))
                {
                    // An equal value returns before any transaction or service call, so rewriting
                    // the current value opens no transaction and sends nothing.
                    if (this._fieldRate.Equals(value) == true)
                        return;

                    // The transaction scope spans the whole retry loop. An exception rethrown from
                    // the loop skips the Commit below.
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        // ReSharper disable NotAccessedVariable
                        int nRetryCount = 0;
                        // ReSharper restore NotAccessedVariable
                        lock (this.LockObject)
                        {
                            // The lock is taken inside the transaction scope and released before
                            // Commit runs.
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    else
                                    {
                                        // The service is updated first. If this call throws, the
                                        // local field and the rollback record are left untouched.
                                        GetChannel().set_Rate_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The old value is recorded for rollback before the field
                                        // is overwritten, because after the assignment it would be
                                        // lost. For example, changing Rate from 120 to 200 records
                                        // 120.
                                        RollbackManager.Set(this._fieldRate, PropertyId.ParameterSetPasteRecovery_Rate, this);
                                        this._fieldRate = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (Exception objExc)
                                {
                                    Logger.DoLog("ParameterSetPasteRecovery:int Rate: Got exception!", Logger.LogLevel.Error, objExc);
                                    throw;
                                }
                            }
                        }
                        // Commit runs whenever the loop ends without an exception. That includes
                        // the case where the retry limit was reached, and in that case the field
                        // keeps its old value.
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Pressure.
        /// </summary>
        [Documentation("")]
        [RangeValue(0, 12)]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Pressure
        {
            // Like Rate, the getter returns only the cached value.
            get
            {
                return this._fieldPressure;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Pressure"))
                {
                    // double.Equals counts two NaN values as equal and treats 0.0 and -0.0 as
                    // equal. Both pairs therefore return here without a service call.
                    if (this._fieldPressure.Equals(value) == true)
                        return;

                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        // ReSharper disable NotAccessedVariable
                        int nRetryCount = 0;
                        // ReSharper restore NotAccessedVariable
                        lock (this.LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    else
                                    {
                                        // Same order as for Rate: the service call, then the
                                        // rollback record of the old pressure, then the field.
                                        GetChannel().set_Pressure_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldPressure, PropertyId.ParameterSetPasteRecovery_Pressure, this);
                                        this._fieldPressure = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (Exception objExc)
                                {
                                    Logger.DoLog("ParameterSetPasteRecovery:double Pressure: Got exception!", Logger.LogLevel.Error, objExc);
                                    throw;
                                }
                            }
                        }
                        // Same as for Rate: Commit is reached whenever no exception left the loop.
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Front recovery distance.
        /// </summary>
        [Documentation("")]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FrontRecoveryDistance
        {
            get
            {
                return this._fieldFrontRecoveryDistance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FrontRecoveryDistance"))
                {
                    // A value outside the declared 0 to 15 range is not rejected here; it is sent
                    // to the service as it is.
                    if (this._fieldFrontRecoveryDistance.Equals(value) == true)
                        return;

                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        // ReSharper disable NotAccessedVariable
                        int nRetryCount = 0;
                        // ReSharper restore NotAccessedVariable
                        lock (this.LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    else
                                    {
                                        // The three identifiers sent with the call are the same
                                        // ones Reload uses to address this object.
                                        GetChannel().set_FrontRecoveryDistance_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The rollback entry is keyed by this property's ID, and
                                        // Undo later uses the same ID to pick the field to swap.
                                        RollbackManager.Set(this._fieldFrontRecoveryDistance, PropertyId.ParameterSetPasteRecovery_FrontRecoveryDistance, this);
                                        this._fieldFrontRecoveryDistance = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (Exception objExc)
                                {
                                    Logger.DoLog("ParameterSetPasteRecovery:double FrontRecoveryDistance: Got exception!", Logger.LogLevel.Error, objExc);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Rear recovery distance.
        /// </summary>
        [Documentation("")]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RearRecoveryDistance
        {
            get
            {
                return this._fieldRearRecoveryDistance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RearRecoveryDistance"))
                {
                    // Same equality rule as Pressure, including NaN and signed zero.
                    if (this._fieldRearRecoveryDistance.Equals(value) == true)
                        return;

                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        // ReSharper disable NotAccessedVariable
                        int nRetryCount = 0;
                        // ReSharper restore NotAccessedVariable
                        lock (this.LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    else
                                    {
                                        // The service must accept the value before anything
                                        // changes locally.
                                        GetChannel().set_RearRecoveryDistance_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set(this._fieldRearRecoveryDistance, PropertyId.ParameterSetPasteRecovery_RearRecoveryDistance, this);
                                        // The field changes only after the service accepted the
                                        // value and the rollback entry exists, so a rollback
                                        // always has the old distance to restore.
                                        this._fieldRearRecoveryDistance = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException objException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                                }
                                catch (Exception objExc)
                                {
                                    Logger.DoLog("ParameterSetPasteRecovery:double RearRecoveryDistance: Got exception!", Logger.LogLevel.Error, objExc);
                                    throw;
                                }
                            }
                        }
                        // The transaction is committed after the lock has been released.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


        #region Association Changes

        /// <summary>
        /// This method is called to indicate that an association for this object
        /// has been changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports a change of this object's association to the service, using the same retry
            // loop and error handling as the setters.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery.OnUpdatedAssociation()");
                }

                // ReSharper disable NotAccessedVariable
                int nRetryCount = 0;
                // ReSharper restore NotAccessedVariable
                lock (this.LockObject)
                {
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((this.SessionInstance.IsInitializing == false) && (this.SessionInstance.IsServiceAlive == false))
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            else
                            {
                                // The association enum is cast to int for the call. In this file,
                                // _aid is assigned only by the two constructors that take an
                                // association ID.
                                GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int) this._aid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, this.SessionInstance);
                        }
                        catch (Exception objExc)
                        {
                            Logger.DoLog("ParameterSetPasteRecovery.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, objExc);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns></returns>
        private Contracts.Service.Business.Objects.IParameterSetPasteRecovery GetChannel ()
        {
            // The channel is requested from SessionManager by contract type and name for this
            // session on every call. This object caches nothing, so each service call uses
            // whatever the session manager returns at that moment.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IParameterSetPasteRecovery>("IParameterSetPasteRecovery", this.SessionInstance);
        }


        /// <summary>
        /// Gets the strongly typed proxy object.
        /// </summary>
        /// <returns>The proxy object</returns>
        object IProxy.GetProxy()
        {
            // IProxy exposes the same channel the service calls use, returned as an untyped
            // object.
            return GetChannel();
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Update the object via the notifications
        /// </summary>
        /// <param name="notificationCreate">Notification object that contains all properties.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The integer from the notification is cast to AssociationId without checking that it
            // is a defined value.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // The switch has only a default case, so every association ID goes to the custom
            // create hook.
            switch(aid)
            {
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process the delete sub object notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of the sub object getting deleted.</param>
        /// <returns>true if deleted, false otherwise.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Deletion of sub-objects is left entirely to the custom hook, and its result is
            // returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Update the properties of this object via the notifications.
        /// </summary>
        /// <param name="notificationUpdate">Notification contains the properties that updated.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property. Packets are applied in list order, and an empty
            // packet list changes nothing.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet's version is handed to SetVersionAndUpdate along with the property ID
                // and the field.
                int nVersion = packet.Version;


                // Known property IDs write the backing field by reference, bypassing the setters,
                // so there is no service call, no transaction and no rollback record.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ParameterSetPasteRecovery_Rate:
                        // The new value is cast to int for Rate and to double for the other three
                        // properties, matching the types of their fields.
                        SetVersionAndUpdate(PropertyId.ParameterSetPasteRecovery_Rate, nVersion, ref this._fieldRate, (int) packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteRecovery_Pressure:
                        SetVersionAndUpdate(PropertyId.ParameterSetPasteRecovery_Pressure, nVersion, ref this._fieldPressure, (double) packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteRecovery_FrontRecoveryDistance:
                        SetVersionAndUpdate(PropertyId.ParameterSetPasteRecovery_FrontRecoveryDistance, nVersion, ref this._fieldFrontRecoveryDistance, (double) packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteRecovery_RearRecoveryDistance:
                        SetVersionAndUpdate(PropertyId.ParameterSetPasteRecovery_RearRecoveryDistance, nVersion, ref this._fieldRearRecoveryDistance, (double) packet.NewValue);
                        break;
                    // Property IDs not listed here go to the custom update hook.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Find

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the ID to long and defers to the long overload, so both
            // overloads behave the same.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        public override IObject FindObject(long nOid)
        {
            // objFound is declared outside the try block so the finally block can report the
            // result.
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetPasteRecovery[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                // The internal search returns this object when the OID is its own; otherwise it
                // returns whatever the base hook finds, which may be null.
                objFound = InternalFindObject(nOid);

                return objFound;
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.FindObject(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
            finally
            {
                // The finally block runs on both return and exception. After an exception objFound
                // is still null, so a failed search is also logged as not found.
                if (objFound != null) // using strings here since ServerObject may not be loaded.
                {
                    Logger.DoLog("ParameterSetPasteRecovery[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPasteRecovery[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objFound = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }
                try
                {
                    // The deep search differs from FindObject only in the internal method it calls
                    // and in the logging scope around it.
                    objFound = InternalFindObjectDeep(nOid);

                    return objFound;
                }
                catch (Exception objExc)
                {
                    Logger.DoLog("ParameterSetPasteRecovery.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, objExc);
                    throw;
                }
                finally
                {
                    if (objFound != null) // using strings here since ServerObject may not be loaded.
                    {
                        Logger.DoLog("ParameterSetPasteRecovery[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetPasteRecovery[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Get all the childen server objects for this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">IF true then only return loaded objects, if false then load all objects</param>
        /// <param name="nHierarchyLevel">Hierarchical level that the found server object is from this object.</param>
        /// <param name="dictServerObjects">Dictionary of all the found server objects and the level they are.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

                // The null check comes first because the finally block below reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }
                try
                {
                    // Found objects are added to the caller's dictionary, and nothing is returned.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception objExc)
                {
                    Logger.DoLog("ParameterSetPasteRecovery.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, objExc);
                    throw;
                }
                finally
                {
                    // The logged count is the dictionary's total size, so it includes entries the
                    // caller put in before the call.
                    Logger.DoLog("ParameterSetPasteRecovery[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Get all the childen objects for this object.
        /// </summary>
        /// <param name="childObjects">List of objects to add this object and any children.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front, before InternalGetChildSubObjects would try to add this
            // object to the list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Find the server object using the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">Server object id</param>
        /// <returns>The specific server object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Find the server object using the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">Server object id</param>
        /// <returns>The specific server object or null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetPasteRecovery[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                // This object's own OID is not compared here, unlike in FindObject; the search
                // goes straight to the hook.
                objFound = InternalFindServerObject(nServerObjectId);

                return objFound;
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.FindServerObject(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("ParameterSetPasteRecovery[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPasteRecovery[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Determines if the object specifed is referenced anywhere within this object model hierarchy.
        /// </summary>
        /// <param name="nOid">OID for the object to check if referenced.</param>
        /// <returns>True if the object is referenced, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if the object specifed is referenced anywhere within this object model hierarchy.
        /// </summary>
        /// <param name="nOid">OID for the object to check if referenced.</param>
        /// <returns>True if the object is referenced, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // bFound starts as false, so the finally log reports false when the check throws.
                bool bFound = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteRecovery[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }
                try
                {
                    // Returns true at once for this object's own OID; otherwise the base hook
                    // decides.
                    bFound = InternalIsReferencedInHierarchy(nOid);

                    return bFound;
                }
                catch (Exception objExc)
                {
                    Logger.DoLog("ParameterSetPasteRecovery.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objExc);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetPasteRecovery[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID_Long);
                }
            }
        }
        #endregion


        #region Undo / Redo
        /// <summary>
        /// Called when an operation is being undone on an object.
        /// </summary>
        /// <param name="operation">The operation that is being undone.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Expect only 1 UndoProperty in the UndoOperation.
            UndoProperty undoProperty = operation[0];

            // The property ID of the recorded entry selects which field to swap.
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            // Each case swaps values: the recorded value is written into the field and the current
            // value is kept in value. For example, Rate at 200 with 120 recorded becomes 120, and
            // value then holds 200.
            switch(id)
            {
                case PropertyId.ParameterSetPasteRecovery_Rate:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + this._fieldRate + "] Orig Value = [" + value + "].", "Undo");
                    // The field is written directly, so undo sends nothing to the service, opens
                    // no transaction and records no new rollback entry.
                    int nValue = this._fieldRate;
                    // (int) is an unboxing cast here, so the recorded value must be a boxed int.
                    this._fieldRate = (int) value;
                    value = nValue;
                    break;
                case PropertyId.ParameterSetPasteRecovery_Pressure:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + this._fieldPressure + "] Orig Value = [" + value + "].", "Undo");
                    double dblValue = this._fieldPressure;
                    // (double) is likewise an unboxing cast, so the recorded pressure must be a
                    // boxed double.
                    this._fieldPressure = (double) value;
                    value = dblValue;
                    break;
                case PropertyId.ParameterSetPasteRecovery_FrontRecoveryDistance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + this._fieldFrontRecoveryDistance + "] Orig Value = [" + value + "].", "Undo");
                    double fieldFrontRecoveryDistance = this._fieldFrontRecoveryDistance;
                    this._fieldFrontRecoveryDistance = (double) value;
                    value = fieldFrontRecoveryDistance;
                    break;
                case PropertyId.ParameterSetPasteRecovery_RearRecoveryDistance:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + this._fieldRearRecoveryDistance + "] Orig Value = [" + value + "].", "Undo");
                    double fieldRearRecoveryDistance = this._fieldRearRecoveryDistance;
                    this._fieldRearRecoveryDistance = (double) value;
                    value = fieldRearRecoveryDistance;
                    break;
                default:
                    // Property IDs not listed here go to the custom undo hook, which receives the
                    // value and returns one.
                    value = OnCustomUndo(id,value);
                    break;
            }

        }
        #endregion

        #region Internal Find

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns the object itself without calling the
                // hook.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalFindObject(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Find the specified object using the specified object ID.
        /// </summary>
        /// <param name="nOid">The object ID</param>
        /// <returns>The specified object or null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-check as InternalFindObject; only the hook used for other OIDs
                // differs.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Find the server object using the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">Server object id</param>
        /// <returns>The specific server object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Find the server object using the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">Server object id</param>
        /// <returns>The specific server object or null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no self-check; the result comes entirely from the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Get all the childen server objects for this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">IF true then only return loaded objects, if false then load all objects</param>
        /// <param name="nHierarchyLevel">Hierarchical level that the found server object is from this object.</param>
        /// <param name="dictServerObjects">Dictionary of all the found server objects and the level they are.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook runs, so children found from this object are
                // one level deeper. Called with 2, the hook receives 3. The caller's variable is
                // unchanged because the parameter is passed by value.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Get all the childen objects for this object.
        /// </summary>
        /// <param name="childObjects">List of objects to add this object and any children.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so it precedes anything the hook
                // adds. Calling again with the same list adds it a second time.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }

        /// <summary>
        /// Determines if the object specifed is referenced anywhere within this object model hierarchy.
        /// </summary>
        /// <param name="nOid">OID for the object to check if referenced.</param>
        /// <returns>True if the object is referenced, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if the object specifed is referenced anywhere within this object model hierarchy.
        /// </summary>
        /// <param name="nOid">OID for the object to check if referenced.</param>
        /// <returns>True if the object is referenced, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced within its own hierarchy.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception objExc)
            {
                Logger.DoLog("ParameterSetPasteRecovery.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objExc);
                throw;
            }
        }
        #endregion

        #region Deserialization
        /// <summary>
        /// Runs after the runtime has deserialized the object graph and attaches this object to the
        /// session that is currently deserializing.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration below reaches the cache
            // through it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the static cache here; other objects are not
            // registered with any cache at this point.
            if (this._session != null && IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);  //Add Resource objects to session upon deserialization.
            }
            // Parent links are restored last, after the session is in place.
            SetParentsAfterDeserialization();
        }
        #endregion
    }
    // ReSharper restore ExplicitCallerInfoArgument
}
