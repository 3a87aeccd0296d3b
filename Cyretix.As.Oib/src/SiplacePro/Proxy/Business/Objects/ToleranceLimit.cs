/*
 * Keeps a local copy of a tolerance record (a symmetrical flag plus symmetrical, upper and lower
 * values) that lives on a remote service reached through a channel from the session. Constructors
 * either ask the service to create a record or wrap data, a notification or an association id
 * handed in by a parent. Every path that has data goes through LoadData, which fills the four
 * fields under the object's lock and registers the object in the session cache. Property setters
 * write to the service first, inside a TransactionScope, and only then record the old value with
 * RollbackManager and change the local field; IUndo.Undo later puts recorded values back locally.
 * Update notifications change the same fields through SetVersionAndUpdate, and the find and
 * child-listing methods check this object itself before handing on to the base-class hooks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Threading;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyCommonTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using DataBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataBusObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

#endregion Using Directives

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Tolerances structure for values.
    /// </summary>
    [Serializable()]
    public sealed class ToleranceLimit : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Restores runtime state that serialization does not carry. The session is set first
        /// because the cache registration and parent setup that follow work through it. A resource
        /// object goes into the session's static non-server cache under its OID, the same cache
        /// LoadData uses for resource objects.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parents are restored last, after the session and any cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Local copies of the four tolerance values. They start as true, 0, 0 and 0, matching the
        /// DefaultValue attributes on the properties, and keep those values in an object built from
        /// only a parent and an association id, since that constructor never loads data.
        /// </summary>
        private bool _fieldIsSymetrical = true;
        private double _fieldSymmetricalTolerance = 0;
        private double _fieldUpperTolerance = 0;
        private double _fieldLowerTolerance = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ToleranceLimit(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ToleranceLimit()
        {
            // No session is passed, so SessionInstance comes from the base class's parameterless
            // constructor. The loop header has no increment: retryCounterNoSession changes only
            // when passed by ref to the helper calls. The loop therefore ends on a successful
            // create (break), on a rethrown exception, or when a helper moves the counter up to
            // MaxNumberOfRetryAttempts.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit()");
            }
            for (int retryCounterNoSession = 0; retryCounterNoSession < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // When the service is marked dead and the session is not initializing, this
                    // pass only runs the alive check, which may move the counter; the create is
                    // tried on a later pass.
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounterNoSession);
                    }
                    else
                    {
                        // The service creates a new record and returns its data; LoadData copies
                        // it in and registers the object, and only after that is the service
                        // marked alive.
                        DataBusObj.ToleranceLimit data = GetChannel().Create();
                        LoadData(data);
                        // IsServiceAlive is set true only after a create and load that both
                        // succeeded, so later calls on this session go straight to the service.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // Communication and socket failures go to the shared handler with the counter
                    // by ref, and the handler decides how the retry count moves. Any other
                    // exception is logged and rethrown at once, with no retry.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounterNoSession, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounterNoSession, se, SessionInstance);
                }
                catch (Exception ex)
                {
                   // The bare throw keeps the original stack trace; no fields have changed at this
                   // point unless LoadData itself threw partway.
                   Logger.DoLog("ToleranceLimit(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ToleranceLimit(ProxyArch.Objects.Session session) : base(session)
        {
            // Same create-and-load retry loop as the parameterless constructor, except that the
            // session comes from the caller through base(session).
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit()");
            }
            for (int retryCounterNoSession = 0; retryCounterNoSession < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // With the service marked dead, this pass checks liveness only; the create
                    // happens on a later pass, when IsServiceAlive or IsInitializing is true.
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounterNoSession);
                    }
                    else
                    {
                        // Create returns the new record's data; LoadData then sets the OID and
                        // registers this object in the session cache.
                        DataBusObj.ToleranceLimit data = GetChannel().Create();
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounterNoSession, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounterNoSession, se, SessionInstance);
                }
                catch (Exception ex)
                {
                   Logger.DoLog("ToleranceLimit(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
                }
            }
        }

        /// <summary>
        /// Wraps data a parent already holds, so nothing is fetched from the service. It is the
        /// only constructor that passes true as the second SetParent argument. The parent is set
        /// before LoadData, and the sub-object cache entry is added last, after the fields are
        /// filled.
        /// </summary>
        internal ToleranceLimit(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit data, Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but also keeps the association id that OnUpdatedAssociation
        /// later sends to the service; _aid is assigned after LoadData.
        /// </summary>
        internal ToleranceLimit(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification: the base receives the notification, and any update
        /// packets it carries are applied through ProcessUpdateNotification before IsLoaded is set.
        /// Fields the packets do not name keep their initial values.
        /// </summary>
        internal ToleranceLimit(Architecture.Interfaces.IObject parent, DataNotify.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ToleranceLimit);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Marks the object loaded without any service call, so the four fields keep their
        /// initializer values (true, 0, 0, 0) until a notification or Reload changes them.
        /// </summary>
        internal ToleranceLimit(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ToleranceLimit);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region UnidentifiedData
        /// <summary>
        /// Accepts data of any base type; the as cast yields null for another type or for null, and
        /// then nothing is loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit obj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit;
            if (obj != null)
            {
                LoadData(obj);
            }
        }
        #endregion UnidentifiedData

        #region Data utilities

        /// <summary>
        /// Fills this object from service data while holding LockObject, so loads on the same
        /// object run one at a time. The constructors that take or fetch data, Reload and
        /// LoadDataFromBase all end here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit data)
        {
            Monitor.Enter(LockObject);
            try
            {
                // A resource object that is already loaded is left as it is, so a Reload of such
                // an object fetches data but does not apply it.
                if(IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading ToleranceLimit with OID: {0}", data.OID);
                // IsLoaded stays false until the last step; if any step below throws, the finally
                // block only releases the lock and the object stays marked not loaded.
                IsLoaded = false;
                // A negative OID that the session's OID map contains gets the mapped value written
                // into the data's long OID before SetOid reads data.OID.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The OID has to be set before the cache registration below, which keys on it.
                SetOid(data.OID);
                base.LoadData(data);
                // Every loaded object goes into the newly-created non-server cache under its OID;
                // resource objects also go into the static cache further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The four values are copied after the object is in the newly-created cache; the
                // static cache entry for resource objects follows with the OID already set.
                _fieldIsSymetrical = data.IsSymetrical;
                _fieldSymmetricalTolerance = data.SymmetricalTolerance;
                _fieldUpperTolerance = data.UpperTolerance;
                _fieldLowerTolerance = data.LowerTolerance;
                if (IsResourceObject)
                {
                  SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set and OnLoadDataComplete runs before IsLoaded turns true,
                // so the completion hook still sees the object marked not loaded.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ToleranceLimit);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
            finally
            {
                Monitor.Exit(LockObject);
            }
        }
        #endregion Data utilities

        #region Service API Access
        /// <summary>
        /// Method to Reload
        /// </summary>
        public override void Reload()
        {
            // Asks the service for the current data by long OID, long parent id and server object
            // id, then loads it through LoadData, with the same retry loop as the constructors.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit.Reload()");
            }
            for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        DataBusObj.ToleranceLimit data = GetChannel().Reload_Long(OID_Long, ParentId_Long, this.ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
                catch (Exception ex)
                {
                   Logger.DoLog("ToleranceLimit.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
                }
            }
        }

        /// <summary>
        /// Gets/Sets IsSymetrical property.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if a tolerance is symmetrical (+/-)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyCommonTypes.PropertyType.Primitive)]
        public bool IsSymetrical
        {
            get
            {
                return _fieldIsSymetrical;
            }

            set
            {
                // An unchanged value returns at once: no transaction is opened, no service call is
                // made and nothing is recorded for rollback.
                if(_fieldIsSymetrical.Equals(value))
                    return;

                // The service write runs inside a TransactionScope on the session. Commit runs
                // after the retry loop, while an exception rethrown from the loop leaves the using
                // block without Commit.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                 {
                	for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
                	{
                        try
                        {
                            // When the service is marked dead, this pass only runs the alive
                            // check; the write is tried again on a later pass.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The order matters: the service is written first, so if it
                                // throws, the old value has not been recorded and the local field
                                // is unchanged. RollbackManager then records the old value under
                                // this property id, which IUndo.Undo uses, and only then does the
                                // field change.
                                GetChannel().set_IsSymetrical_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                // The value passed is read from the field just before it is
                                // overwritten, so it is the value before this set.
                                RollbackManager.Set(this._fieldIsSymetrical, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_IsSymetrical, this);
                                _fieldIsSymetrical = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                        }
                		catch (Exception ex)
                		{
                   			Logger.DoLog("ToleranceLimit:bool IsSymetrical: Got exception!", Logger.LogLevel.Error, ex);
                   		    throw;
                		}
                	}

                    // Commit is reached only when the loop ends without an exception.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets/Sets SymmetricalTolerance property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999999)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Symmetrical tolerance")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyCommonTypes.PropertyType.Primitive)]
        public double SymmetricalTolerance
        {
            get
            {
                return _fieldSymmetricalTolerance;
            }

            set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
                // NaN over NaN, or -0.0 over 0.0, makes no service call.
                if(_fieldSymmetricalTolerance.Equals(value))
                    return;

                // The RangeValue attribute of 0 to 9999999 is not checked in this setter; the
                // value goes to the service as given, and the local field changes only after the
                // service call returns.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                 {
                	for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
                	{
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                GetChannel().set_SymmetricalTolerance_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldSymmetricalTolerance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_SymmetricalTolerance, this);
                                _fieldSymmetricalTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                        }
                		catch (Exception ex)
                		{
                   			Logger.DoLog("ToleranceLimit:double SymmetricalTolerance: Got exception!", Logger.LogLevel.Error, ex);
                   		    throw;
                		}
                	}

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets/Sets UpperTolerance property.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Upper tolerance.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyCommonTypes.PropertyType.Primitive)]
        public double UpperTolerance
        {
            get
            {
                return _fieldUpperTolerance;
            }

            set
            {
                // Same sequence as the other setters: an equal value skips everything, otherwise
                // the service write, the rollback record and the field update run in that order.
                // Setting UpperTolerance from 0 to 0.5 records 0 for rollback and leaves the field
                // at 0.5.
                if(_fieldUpperTolerance.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                 {
                	for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
                	{
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                GetChannel().set_UpperTolerance_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldUpperTolerance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_UpperTolerance, this);
                                _fieldUpperTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                        }
                		catch (Exception ex)
                		{
                   			Logger.DoLog("ToleranceLimit:double UpperTolerance: Got exception!", Logger.LogLevel.Error, ex);
                   		    throw;
                		}
                	}

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets/Sets LowerTolerance property.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lower tolerance")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyCommonTypes.PropertyType.Primitive)]
        public double LowerTolerance
        {
            get
            {
                return _fieldLowerTolerance;
            }

            set
            {
                // No check here ties LowerTolerance to UpperTolerance or to IsSymetrical; each of
                // the four properties is written to the service on its own.
                if(_fieldLowerTolerance.Equals(value))
                    return;

                // The scope covers only this one property write; setting several properties opens
                // one scope for each.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                 {
                	for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
                	{
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // A failed write leaves _fieldLowerTolerance as it was, because
                                // the field is assigned only after set_LowerTolerance_Long and
                                // RollbackManager.Set both return.
                                GetChannel().set_LowerTolerance_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(this._fieldLowerTolerance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_LowerTolerance, this);
                                _fieldLowerTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                        }
                		catch (Exception ex)
                		{
                   			Logger.DoLog("ToleranceLimit:double LowerTolerance: Got exception!", Logger.LogLevel.Error, ex);
                   		    throw;
                		}
                	}

                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Method to OnUpdatedAssociation
        /// </summary>
		protected override void OnUpdatedAssociation()
        {
            // Tells the service about the current association id, cast to int, using the same
            // retry pattern. Nothing local changes and no transaction is opened.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit.OnUpdatedAssociation()");
            }
			for (int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts; )
			{
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // The server object id goes together with the long parent id and the int
                        // form of _aid.
                        GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, ParentId_Long, this.ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
				catch (Exception ex)
				{
               		Logger.DoLog("ToleranceLimit.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
               		throw;
				}
			}
        }
        #endregion Service API Access


        #region Properties
        /// <summary>
        /// The channel is looked up from SessionManager by contract name and this object's session
        /// on each call; no channel is kept in a field.
        /// </summary>
        private Contracts.Service.Business.Objects.IToleranceLimit GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IToleranceLimit>("IToleranceLimit", SessionInstance);
        }

        #endregion Properties

        #region Interface Implementations
        /// <summary>
        /// The proxy handed out through IProxy is the same service channel the property setters and
        /// Reload use.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Interface Implementations

        #region Notifications
        /// <summary>
        /// Create notifications are handed to OnCustomProcessCreateNotification; this class has no
        /// sub-object fields of its own to fill.
        /// </summary>
        internal override void ProcessCreateNotification(DataNotify.NotificationCreateSubObject notificationCreate)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId oidParentAssociationId = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result comes only from the custom hook, since this class holds no sub-object fields
        /// to remove.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, choosing the field by the packet's property id and passing
        /// the packet's version on to SetVersionAndUpdate, which updates the field through ref.
        /// </summary>
        internal override void ProcessUpdateNotification(DataNotify.NotificationUpdate notificationUpdate)
        {
            foreach (DataNotify.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int updateVersion = notificationUpdatePacket.Version;
                switch ((ProxyTypes.PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_IsSymetrical:
                        // The casts unbox NewValue, so it must hold exactly a bool here and a
                        // double in the cases below; a boxed int for a double property throws
                        // InvalidCastException and the remaining packets are not processed.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_IsSymetrical, updateVersion, ref _fieldIsSymetrical, (bool)notificationUpdatePacket.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_SymmetricalTolerance:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_SymmetricalTolerance, updateVersion, ref _fieldSymmetricalTolerance, (double)notificationUpdatePacket.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_UpperTolerance:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_UpperTolerance, updateVersion, ref _fieldUpperTolerance, (double)notificationUpdatePacket.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_LowerTolerance:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_LowerTolerance, updateVersion, ref _fieldLowerTolerance, (double)notificationUpdatePacket.NewValue);
                        break;

                    // Unknown property ids are not an error here; each such packet is passed on to
                    // the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion Notifications

        #region ProxyBase Implementations
        #region Basic Type Retrieval
        /// <summary>
        /// Find Object in Hierarchy Node.
        ///   This Object, Parent Or Children.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Logs and delegates to InternalFindObject. The finally block logs the outcome even
            // when the search throws; oReturn is then still null, so the log reports nothing found
            // before the exception goes on.
            ProxyArch.Interfaces.IObject oReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                oReturn = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.FindObject(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Logger.DoLog("ToleranceLimit[{2}].FindObject({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ToleranceLimit[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return oReturn;
        }

        /// <summary>
        /// Find Object in all SubObjects of a Type-Tree starting with this Object.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper as FindObject, around InternalFindObjectDeep, with the same logging
            // when the search throws.
            ProxyArch.Interfaces.IObject oReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                oReturn = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Logger.DoLog("ToleranceLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ToleranceLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return oReturn;
        }

        /// <summary>
        /// Get all ServerObjects in this Type-Tree.
        ///   Has a hierarchy level limitation for performance.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging. The finally log reports the
            // dictionary's Count, which includes entries the caller put in before the call.
            if (dictServerObjects == null)
              throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                // The hierarchy level is passed on unchanged; InternalGetChildServerObjects raises
                // it by one before calling the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ToleranceLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get all SubObjects in this Type-Tree.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected first; the list is filled by InternalGetChildSubObjects, which adds
            // this object before any children.
            if (childObjects == null)
              throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Basic Type Retrieval

        #region Optimized Type Retrieval
        /// <summary>
        /// Find ServerObject in Hierarchy.
        ///   Parent's Children or below...Lazy Loads if necessary.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Wrapper for InternalFindServerObject with the same logging; this object is never
            // returned by its own id, because the internal search makes no self-check.
            ProxyArch.Interfaces.IObject oReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                oReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.FindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oReturn != null)
                {
                    Logger.DoLog("ToleranceLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ToleranceLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return oReturn;
        }

        #endregion Optimized Type Retrieval

        /// <summary>
        /// Does this Object have a reference to an Object of OID nOid in it's relationships.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Returns true when nOid is this object's own OID or the base hook finds it; the
            // finally block logs the result, which is still false if the search threw.
            bool bResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ToleranceLimit[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("ToleranceLimit.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ToleranceLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
            }
            return bResult;
        }
        #endregion ProxyBase Implementations

        #region Undo Implementations
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read. Each case puts the recorded
            // value back into the field directly, with no service call and no new rollback record;
            // the unboxing cast throws if the recorded value is not of the field's exact type.
            Architecture.Rollback.UndoProperty prop = operation[0];
            ProxyTypes.PropertyId propId = prop.Id;
            object objValue = prop.Value;
            switch (propId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_IsSymetrical:
                    // The log shows the current field value and the recorded value about to
                    // replace it.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldIsSymetrical + "] Orig Value = [" + objValue + "].", "Undo");
                    var oIsSymetrical = _fieldIsSymetrical;
                    this._fieldIsSymetrical = (bool) objValue;
                    objValue = oIsSymetrical;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_SymmetricalTolerance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldSymmetricalTolerance + "] Orig Value = [" + objValue + "].", "Undo");
                    var oSymmetricalTolerance = _fieldSymmetricalTolerance;
                    this._fieldSymmetricalTolerance = (double) objValue;
                    objValue = oSymmetricalTolerance;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_UpperTolerance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldUpperTolerance + "] Orig Value = [" + objValue + "].", "Undo");
                    var oUpperTolerance = _fieldUpperTolerance;
                    this._fieldUpperTolerance = (double) objValue;
                    objValue = oUpperTolerance;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ToleranceLimit_LowerTolerance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldLowerTolerance + "] Orig Value = [" + objValue + "].", "Undo");
                    var oLowerTolerance = _fieldLowerTolerance;
                    this._fieldLowerTolerance = (double) objValue;
                    objValue = oLowerTolerance;
                    break;

                // Property ids this class does not own are passed to OnCustomUndo.
                default:
                    objValue =  OnCustomUndo(propId, objValue);
                    break;
            }
        }
        #endregion Undo Implementations

        #region Long OID forms
        // This class keeps int OIDs: an OID beyond the int range is none of its objects.
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Example: 3000000000 is above int.MaxValue (2147483647), so the result is null with
            // no search; -5 fits and goes to FindObject(-5).
            return nOid >= int.MinValue && nOid <= int.MaxValue ? FindObject((int)nOid) : null;
        }

        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same range guard, in front of the int FindObjectDeep.
            return nOid >= int.MinValue && nOid <= int.MaxValue ? FindObjectDeep((int)nOid) : null;
        }

        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Same range guard for server object ids, in front of the int FindServerObject.
            return nServerObjectId >= int.MinValue && nServerObjectId <= int.MaxValue ? FindServerObject((int)nServerObjectId) : null;
        }

        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            // The internal forms use the same guard, so a long id outside the int range never
            // reaches the base hooks.
            return nOid >= int.MinValue && nOid <= int.MaxValue ? InternalFindObject((int)nOid) : null;
        }

        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            return nOid >= int.MinValue && nOid <= int.MaxValue ? InternalFindObjectDeep((int)nOid) : null;
        }

        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            return nServerObjectId >= int.MinValue && nServerObjectId <= int.MaxValue ? InternalFindServerObject((int)nServerObjectId) : null;
        }

        #endregion Long OID forms

        #region InternaleFind methods
        /// <summary>
        /// Find Object in Hierarchy.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // This object's own OID is checked first, so a match returns this without calling
            // OnInternalFindObject; otherwise the hook's result, possibly null, is returned.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                ProxyArch.Interfaces.IObject oReturn = null;
                oReturn = OnInternalFindObject(nOid);
                return oReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find Object in Hierarchy itself or below...Lazy Loads if necessary.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Same self-check as InternalFindObject, followed by OnInternalFindObjectDeep for
            // every other OID.
            try
            {
                ProxyArch.Interfaces.IObject oReturn = null;
                if (OID == nOid)
                {
                    return this;
                }
                oReturn = OnInternalFindObjectDeep(nOid);
                return oReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternaleFind methods

        #region InternaleFindServerObject methods
        /// <summary>
        /// Find ServerObject in Hierarchy.
        ///   Parent's Children or below...Lazy Loads if necessary.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // There is no self-check here: the id is a server object id, and the lookup goes
            // straight to OnInternalFindServerObject.
            try
            {
                ProxyArch.Interfaces.IObject oReturn = null;
                oReturn = OnInternalFindServerObject(nServerObjectId);
                return oReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternaleFindServerObject methods

        #region InternaleGetChildServerObjects methods
        /// <summary>
        /// Get ServerObject children in Type-Tree.
        ///   Has a hierarchy level limitation for performance.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook, so a caller passing 0 has the hook
                // see 1; the int is passed by value, so the caller's own count is unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternaleGetChildServerObjects methods

        #region InternaleGetChildSubObjects methods
        /// <summary>
        /// Get all SubObject children loaded in Type-Tree plus this.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so it comes ahead of anything the hook
                // adds; nothing checks whether the list already holds it.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternaleGetChildSubObjects methods

        #region InternaleIsReferencedInHierarchy methods
        /// <summary>
        /// Method to test if this Object is referenced in it's relationships
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced, so the hook is asked
                // only about other OIDs.
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ToleranceLimit.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternaleIsReferencedInHierarchy methods
    }
}
