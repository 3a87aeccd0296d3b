/*
 * Keeps a local copy of one remote verification attribute and routes every read and write of it
 * through a channel to the service that owns the object. Each call made on the channel (create,
 * reload, setting Value, reporting an association change) runs the same pattern under LockObject.
 * If the session says the service is down and it is not initializing, an alive check is forced.
 * Otherwise the call is made, the service is marked alive and the loop exits. Communication and
 * socket errors are handed to a helper that takes the retry counter by ref, and any other
 * exception is logged and rethrown. LoadData is the shared path that copies server data into the
 * field and registers the object in the session's object cache. Server notifications, undo and the
 * hierarchy lookups act only on the local field or delegate to On... hooks.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using cf = System.ComponentModel;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, with IDeserializationCallback used to reattach a deserialized instance to a
    /// session. IProxy hands out the remote channel, and IUndo lets a rollback put back an earlier
    /// Value recorded by the Value setter.
    /// </summary>
    [System.Serializable]
    public sealed class VerificationAttribute : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of Value. It starts as an empty string, matching the DefaultValue attribute,
        /// so the getter and the setter's Equals call have a string to work with before any load.
        /// It is replaced by LoadData, by the setter after a successful remote set, by update
        /// notifications and by Undo.
        /// </summary>
        private string _fieldValue = "";



        #region Constructors

        /// <summary>
        /// Creates a new <see cref="VerificationAttribute"/> object.
        /// </summary>
        /// <returns>returns the created object of type <see cref="VerificationAttribute"/></returns>
        /// <remarks><para>This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.</para></remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerificationAttribute(string strValue) : base()
        {
            // The debug message is built only when debug logging is on, so normal construction
            // pays nothing for it.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute(strValue)");
            }
            // The transaction scope spans the whole retry loop; it is committed only when the loop
            // ends normally, because a rethrown exception leaves the using block before Commit.
            using (TransactionScope scope = new TransactionScope (SessionInstance))
            {
                // The counter changes only through the ref parameters of the ReliableChannelHelper
                // calls below, so the loop ends either by the break after a successful call or
                // once those helpers have raised it to MaxNumberOfRetryAttempts.
                int nCounter = 0;
                // Holding LockObject for the whole loop keeps a second thread from creating,
                // loading or changing this object while a remote attempt is in progress.
                lock (LockObject)
                {
                    while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session reports the service down and is not initializing,
                            // no remote call is attempted. Instead the alive check gets the
                            // counter by ref and the loop comes back here until the service is
                            // alive or the counter reaches the limit.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                            }
                            else
                            {
                                // A fresh data-contract object carries the initial value to the
                                // server in the create request.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data 
                                    = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute ();

                                
                                // With a null strValue the data object's Value is left as the
                                // contract type constructs it, rather than being set to null.
                                if (strValue != null)
                                {
                                    data.Value = strValue;
                                }
                            

                                // The server creates the object from the initial data and returns
                                // its full data, which LoadData uses to set the OID and the local
                                // field and to register this instance in the cache.
                                this.LoadData(GetChannel().CreateWithInitialData( data ));
                                // Marking the service alive on success clears the session-wide
                                // flag that makes every proxy sharing this session take the
                                // alive-check branch first.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException calcE)
                        {
                            // Communication failures do not leave the loop; the helper receives
                            // the counter and the session, and the loop then tries again from the
                            // alive check.
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketE)
                        {
                            // Socket errors take the same retry path as communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once, so it is not
                            // retried and the scope below is not committed.
                            Logger.DoLog ("VerificationAttribute(string strValue): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs whenever the loop ends without an exception, including when it
                // stopped because the counter reached the limit without a successful create.
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a new <see cref="VerificationAttribute"/> object.
        /// </summary>
        /// <returns>returns the created object of type <see cref="VerificationAttribute"/></returns>
        public VerificationAttribute(string strValue, Session session) : base(session)
        {
            // Same flow as the obsolete string constructor. The difference is that the caller's
            // session goes to base(session), so SessionInstance, the channel and the cache all
            // belong to that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute(strValue)");
            }
            // As above, the create call and its commit sit in one transaction scope on the
            // supplied session.
            using (TransactionScope scope = new TransactionScope (SessionInstance))
            {
                int nCounter = 0;
                lock (LockObject)
                {
                    while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The alive check is made before each attempt, so a session already
                            // known to be down never reaches CreateWithInitialData.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data 
                                    = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute ();

                                
                                // A null strValue leaves data.Value untouched.
                                if (strValue != null)
                                {
                                    data.Value = strValue;
                                }
                            

                                // LoadData under the already held LockObject is fine, since C#
                                // monitors are reentrant for the same thread.
                                this.LoadData(GetChannel().CreateWithInitialData( data ));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException calcE)
                        {
                            // The retry counter is advanced, if at all, only inside this helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors are logged with this overload's signature
                            // and rethrown without retry.
                            Logger.DoLog ("VerificationAttribute(string strValue, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Reached after a successful create or after the retries run out; it is skipped
                // only when an exception propagates.
                scope.Commit();
            }
        }


        /// <summary>
        /// Called by the serialization runtime once the whole object graph is deserialized, so the
        /// parent objects already exist when SetParentsAfterDeserialization runs.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(
            object sender)
        {
            // Initialize to invalid SessionInstance and then update after deserialization
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the session's static non-server cache under
            // their OID, and only if a session object is present after the call above.
            if (_session != null && IsResourceObject) ((Proxy.Architecture.Objects.Session)_session).ObjectCache.AddStaticNonServer(OID_Long, this);

            // Get the object's parent and update the object's parent if
            // necessary.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a new <see cref="VerificationAttribute"/> object.
        /// </summary>
        /// <returns>returns the created object of type <see cref="VerificationAttribute"/></returns>
        /// <remarks><para>This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.</para></remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerificationAttribute() 
        {
            // Unlike the string constructors, this overload and the one below make no transaction
            // scope and send no initial data; the server creates the object with its own defaults.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute()");
            }   
                
            // The counter is advanced only through the helpers' ref parameters, which decides when
            // the retry loop gives up.
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No Create call is made while the session reports the service down
                        // outside initialization.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // The data returned by Create is loaded right away, so OID and Value
                            // come from the server.
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException calcE)
                    {
                        // Communication errors are retried through the helper instead of escaping
                        // the constructor.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown, which aborts construction.
                        Logger.DoLog ("VerificationAttribute(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates an object of type <see cref="VerificationAttribute"/>.
        /// </summary>
        /// <param name="session">The session that need to used for the object creation</param>
        /// <returns>returns the created object of type <see cref="VerificationAttribute"/></returns>
        public VerificationAttribute(Session session) : base(session)
        {
            // Session-aware form of the parameterless constructor. It is the same retry loop, run
            // against the caller's session passed to base(session).
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute()");
            }
            // Counter for the retry loop, advanced only by the helpers.
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The channel is not used until the session reports the service alive or
                        // is still initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Create takes no initial data here, so Value is whatever the server
                            // assigns.
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException calcE)
                    {
                        // Communication errors feed back into the retry loop through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and rethrown without retry.
                        Logger.DoLog ("VerificationAttribute(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="VerificationAttribute"/> contained in the specified <paramref name="parent" />.
        /// </summary>
        /// <param name="parent">The reference of the parent object into which the object has to be created</param>
        /// <param name="data">Initial data to use when creating the object</param>
        /// <returns>returns the created instance of <see cref="VerificationAttribute"/>.</returns>
        internal VerificationAttribute(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data, IObject parent, Session session)  : base(session)
        {
            // Builds the proxy for a sub-object whose data is already in hand, so no remote call
            // is made. This overload passes true as the second SetParent argument, while the other
            // parent-based constructors pass false.
            SetParent(parent, true, true);
            this.LoadData(data);
            // Registration with the parent's sub-object cache comes after LoadData, so the OID
            // from the data is already set when the object is added.
            AddToServerObjectSubObjectCache (parent);
        }

        /// <summary>
        /// Creates a new instance of <see cref="VerificationAttribute"/> contained in the specified <paramref name="parent" />.
        /// </summary>
        /// <param name="parent">The reference of the parent object into which the object has to be created</param>
        /// <param name="data">Initial data to use when creating the object</param>
        /// <param name="aid">The AID of the child object that will be used to when calling the AssociationChanged method of the parent</param>
        /// <returns>returns the created instance of <see cref="VerificationAttribute"/>.</returns>
        internal VerificationAttribute(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data, IObject parent, AssociationId aid, Session session)  : base(session)
        {
            // Same as the previous constructor but passes false to SetParent and also keeps an
            // association id.
            SetParent(parent, false, true);
            this.LoadData(data);
            // The stored id is what OnUpdatedAssociation later sends to the server as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache (parent);
        }

        /// <summary>
        /// Creates a new instance of <see cref="VerificationAttribute"/> contained in the specified <paramref name="parent" />.
        /// </summary>
        /// <param name="parent">The reference of the parent object into which the object has to be created</param>
        /// <param name="notificationCreate">Create notification containing SB, Update notification and OID</param>
        /// <returns>returns the created instance of <see cref="VerificationAttribute"/>.</returns>
        internal VerificationAttribute(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Built from a server create notification. The base constructor receives the
            // notification, and no LoadData call is made here.
            SetParent(parent, false, true);
            // The object type is set explicitly, because LoadData, which would otherwise set it,
            // is not called on this path.
            UpdateObjectType(ObjectType.VerificationAttribute);

            // A create notification may carry an update with initial property values. Without one,
            // Value stays the empty string from the field initializer.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object is marked loaded by hand, since LoadData normally sets this flag.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a new instance of <see cref="VerificationAttribute"/> contained in the specified <paramref name="parent" />.
        /// </summary>
        /// <param name="parent">The reference of the parent object into which the object has to be created</param>
        /// <param name="aid">The associationId of the child object that will be used to when calling the AssociationChanged method of the parent object.</param>
        /// <returns>returns the created instance of <see cref="VerificationAttribute"/>.</returns>
        internal VerificationAttribute(IObject parent,  AssociationId aid, Session session) : base(session)
        {
            // Creates an empty sub-object proxy with no data at all, so Value stays empty until a
            // notification or Reload supplies it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VerificationAttribute);

            _aid = aid;
            // Marked loaded even though nothing was fetched, so it is treated like a loaded object
            // from here on.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads a data object into this object's instance fields.
        /// </summary>
        /// <param name="data">The data object that we would like to load into <see cref="VerificationAttribute"/>.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The base-typed data is narrowed with as, so a data object of any other type becomes
            // null.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute temp 
                = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute;

            // Data of a different type, or null data, is skipped silently and leaves this object
            // unchanged.
            if (temp != null)
            {
                this.LoadData (temp);
            }
        }

        /// <summary>
        /// Loads a data object into this object's instance fields.
        /// </summary>
        /// <param name="data">The data object that we would like to load into <see cref="VerificationAttribute"/>.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data)
        {
            // Loading happens under LockObject, so readers synchronized on the same lock never see
            // a half-updated object.
            lock (LockObject)
            {
                // A resource object that is already loaded ignores new data. For example, Reload
                // on such an object still calls the server but keeps its existing values.
                if (IsLoaded && IsResourceObject) return;
                
                // data is dereferenced here, so null data throws NullReferenceException before any
                // state changes.
                Logger.DoLog ("Loading VerificationAttribute with OID: {0}", data.OID_Long);
                // The object counts as not loaded until the final line below; an exception in
                // between leaves it that way.
                IsLoaded = false;

                //Map this object's OID to a new OID if so specified
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs found in the session's map are replaced on the data object
                    // itself before use. For example, data with OID -5 and a map entry -5 to 1200
                    // gives this object OID 1200.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
            
                // The OID is set before base.LoadData and the cache calls, so all of them see the
                // final, possibly remapped, value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                
                // Every load registers this instance in the session's newly created non-server
                // cache under the current OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The field takes the value exactly as delivered, with no default substituted.
                _fieldValue = data.Value;
            
            
                // Resource objects are also kept in the static non-server cache, the same cache
                // OnDeserialization refills.
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                this.UpdateObjectType(ObjectType.VerificationAttribute);

                // The completion hook runs after all fields and cache entries are in place, with
                // the raw data object.
                this.OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method re-loads the object with its current id by querying the persistence system. 
        /// Make sure you checked the properties that should be loaded in the SBI fo this object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute.Reload()");
            }
            // Reload uses the same retry loop as creation but opens no transaction scope.
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No reload request is sent while the session reports the service down
                        // outside initialization.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // The server looks the object up by its OID, parent id and server
                            // object id, and the result replaces local state through LoadData.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            this.LoadData(result);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException calcE)
                    {
                        // Communication errors during reload are retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog ("VerificationAttribute.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Constructors

        #region Accessors

        #region Fields

    
        /// <summary>
        /// Contains the string that has to be verified by the setup verifaction system
        /// </summary>
        /// <value>The property represents field Value stored in database.</value>
        /// <returns>It Returns value of VerificationAttribute_Value.</returns>
        [RangeValue(50)]
        [cf::DefaultValue("")]
        [Documentation("Contains the string that has to be verified by the setup verifaction system")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Value
        {
            get
            {
                // Returns only the local copy; no remote call is made, so the value is as fresh as
                // the last load, set, notification or undo.
                return _fieldValue;
            }

            set
            {
                 // Assigning the current value returns at once with no remote call, no rollback
                 // entry and no transaction. A null value never equals the current string, so it
                 // goes to the server.
                 if (_fieldValue.Equals(value)) return;
                // The remote set and the rollback record share one transaction scope, committed
                // after the loop.
                using (TransactionScope scope = new TransactionScope (SessionInstance))
                {
                    int nCounter = 0;
                    lock (LockObject)
                    {
                        // Same retry loop as the constructors, with the counter advanced only by
                        // the helpers.
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The setter sends nothing while the session reports the service
                                // down outside initialization.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                }
                                else
                                {
                                    // The server is updated first. Only when this call returns are
                                    // the old value recorded and the local field changed, so a
                                    // failed set leaves the local value as it was.
                                    GetChannel().set_Value_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous value is recorded under this property id before
                                    // it is overwritten, which is what IUndo.Undo later receives
                                    // to restore.
                                    RollbackManager.Set(_fieldValue, PropertyId.VerificationAttribute_Value, this);
                                    _fieldValue = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException calcE)
                            {
                                // Communication errors during the set are retried with the same
                                // helper.
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketE)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown, which also skips the
                                // commit.
                                Logger.DoLog ("VerificationAttribute:string Value: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached after a successful set or when the retries run out.
                    scope.Commit();
                }
            }
        }

       

        #endregion Fields

        #region Association Methods

       

        #endregion Association Methods

        #region Specialized Methods

        /// <summary>
        /// Notifies the server when the associated object (represented by _aid) for this object 
        /// has changed. The given _aid is passed to the server to help when the server object 
        /// has a collection of such associated objects. The value is returned by the server object 
        /// when those associated objects are created.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute.OnUpdatedAssociation()");
            }   
            // Counter for the retry loop around the association notice.
            int nCounter = 0;
            lock (LockObject)
            {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The association notice is held back while the session reports the
                        // service down outside initialization.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                        }
                        else
                        {
                            // Reports the change keyed by ServerObjectId and ParentId_Long, with
                            // the association id converted to int. _aid is assigned only by the
                            // constructors that take an AssociationId.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException calcE)
                    {
                        // Communication errors here are retried like the other remote calls.
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, calcE, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketE)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, socketE, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog ("VerificationAttribute.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        private IVerificationAttribute GetChannel()
        {
            // The channel is fetched from SessionManager on every call, by interface name and this
            // object's session, so each session gets its own channel.
            return SessionManager.GetChannel<IVerificationAttribute>("IVerificationAttribute", SessionInstance);
        }

        Object IProxy.GetProxy()
        {
            // Exposes the same channel the proxy uses for its own remote calls.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // This type has no association-specific create cases, so every create notification
            // goes to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                default:
                    {
                        this.OnCustomProcessCreateNotification(notificationCreate);
                        break;
                    }
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(
            long nDeleteSubObjectOid)
        {
            // Sub-object deletions are handled only by the custom hook, whose result is returned
            // unchanged.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet is handled on its own, in the order the notification lists them.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is passed on so SetVersionAndUpdate can weigh it for this
                // property.
                int nVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.VerificationAttribute_Value:
                    {
                        // Updates the field by ref with NewValue cast to string, which throws
                        // InvalidCastException for a non-string. This path makes no server call
                        // and records no rollback entry, unlike the setter.
                        this.SetVersionAndUpdate<string>(PropertyId.VerificationAttribute_Value, nVersion, ref _fieldValue, (string)packet.NewValue);
                        break;
                    }
                    default:
                    {
                        // Property ids not known to this type go to the custom hook.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID widens to long without loss and uses the long overload.
            return FindObject((long)nOid);
        }

		public override IObject FindObject(long nOid)
        {
            // Stays null unless the lookup succeeds, so the finally block logs a miss after an
            // exception as well.
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {

                // The lookup is delegated to InternalFindObject, which first checks this object's
                // own OID.
                retVal = InternalFindObject (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This result log runs whether the lookup returned or threw.
                if (retVal != null)
                {
                    Logger.DoLog ("VerificationAttribute[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog ("VerificationAttribute[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // The int OID widens to long and uses the long overload.
            return FindObjectDeep((long)nOid);
        }

		public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {

                // Delegates to InternalFindObjectDeep, which matches this object's OID before
                // asking the hook.
                retVal = InternalFindObjectDeep (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs found or not found even when an exception is being
                // rethrown.
                if (retVal != null)
                {
                    Logger.DoLog ("VerificationAttribute[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog ("VerificationAttribute[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retVal;
        }

        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before logging or traversal; the finally block below
            // reads its Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {

                // The hierarchy level is passed unchanged; InternalGetChildServerObjects adds one
                // before calling the hook.
                InternalGetChildServerObjects  (bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Reports the dictionary size after traversal, which also counts entries the
                // caller added beforehand.
                Logger.DoLog ("VerificationAttribute[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before traversal.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            
            try
            {
                // The internal version adds this object first and then its sub-objects.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and uses the long overload.
            return FindServerObject((long)nServerObjectId);
        }

		public override IObject FindServerObject(long nServerObjectId)
        {
            // Stays null on a miss or exception, which the finally block logs as not found.
            IObject theObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {

                // Unlike the OID lookups, this object is not compared against the id itself; the
                // search rests entirely on the hook.
                theObject = InternalFindServerObject (
                    nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                {
                    Logger.DoLog ("VerificationAttribute[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog ("VerificationAttribute[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return theObject;
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

		public override bool IsReferencedInHierarchy(long nOid)
        {
            // Defaults to false, which the finally block logs if the check throws.
            bool retVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog ("Starting VerificationAttribute[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }   
           
            try
            {
                // True when nOid is this object's OID, otherwise whatever the hook reports.
                retVal = InternalIsReferencedInHierarchy (
                    nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog ("VerificationAttribute[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
            return retVal;
        }

        #endregion Specialized Methods

		/// <summary>
        /// Undo an attribute value to the specified value.
        /// </summary>
        /// <param name="operation">An object containing all properties that were changed due to the same value.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, so any further properties in it are
            // ignored here.
            UndoProperty prop = operation[0];
            PropertyId propertyId = prop.Id;
            object invertval = prop.Value;
            // For Value, the local field is swapped back to the recorded value. No server call is
            // made and no new rollback entry is written.
            if (propertyId == PropertyId.VerificationAttribute_Value)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldValue + "] Orig Value = [" + (invertval != null ? invertval.ToString() : null) + "].", "Undo");
                string tmpval = _fieldValue;
                // A null recorded value becomes a null field, since the cast keeps null.
                _fieldValue = (string)invertval;
                invertval = tmpval;
            }
            else
            {
                // Properties other than Value are handed to the custom undo hook.
                invertval = this.OnCustomUndo(propertyId, invertval);
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalFindObject((long)nOid);
        }

		public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // An exact OID match returns this object without consulting the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Any other OID is searched for only through the hook, which may return null.
                return this.OnInternalFindObject (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

		public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The deep search also answers with this object first when its own OID matches.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Otherwise the deep search is left entirely to the hook.
                return this.OnInternalFindObjectDeep (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int server object id to long and uses the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No own-id check is made here, so the hook alone decides the result.
                return OnInternalFindServerObject (
                     nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook runs, so entries added below this object are
                // one level deeper. For example, a call with level 0 reaches the hook with 1.
                nHierarchyLevel = nHierarchyLevel + 1;
                this.OnInternalGetChildServerObjects (bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(
            List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so the list reads parent first,
                // then children.
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects (childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Otherwise the hook decides whether the OID is referenced further down.
                return OnInternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog ("VerificationAttribute.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
