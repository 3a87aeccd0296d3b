/*
 * Client-side proxy for one recipe production info record held on a remote service. It keeps local
 * copies of eight values: reads return those copies, and writes to six of them go to the service
 * first and only then change the copy. Every remote call follows one pattern: hold LockObject,
 * loop up to the session's retry limit, probe the service through ReliableChannelHelper while it
 * is marked dead, and otherwise call the channel from GetChannel and break. LoadData is the single
 * path that fills the fields from a data contract and registers the object in the session caches.
 * ProcessUpdateNotification and IUndo.Undo change fields without contacting the service, and the
 * navigation methods log around Internal* methods that check this object's own OID and hand
 * everything else to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch  = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ChannelContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable and implements IDeserializationCallback, so once the formatter has
    /// rebuilt the fields, OnDeserialization reattaches the object to a session and to its parents;
    /// IUndo lets rollback restore the local fields whose old values the setters recorded.
    /// </summary>
    [Serializable]
    public sealed class RecipeProductionInfo : NonServerObjectBase
        , IDeserializationCallback
        , IProxy
        , IUndo
    {
        #region fields
        /// <summary>
        /// Local copy of the optimization time stamp; it starts at 0.0 and is changed by LoadData,
        /// by the setter after a successful remote write, by update notifications and by Undo.
        /// </summary>
        private double _fieldLastOptimizedTimeStamp;
        /// <summary>
        /// DateTime fields start at default(DateTime), which is DateTime.MinValue, until LoadData
        /// copies a value from the service.
        /// </summary>
        private DateTime _fieldLastOptimizedDateTime;
        private DateTime _fieldDownloadDateTime;
        /// <summary>
        /// Stored as the enum but sent and received as an int; the cast in LoadData does not check
        /// that the int names a defined member, so an unknown value from the service is kept as it
        /// is.
        /// </summary>
        private RecipeDownloadTeachMode _fieldLastDownloadTeachMode;
        private double _fieldLastPrinterIntegrityCheckTimeStamp;
        private DateTime _fieldLastPrinterIntegrityCheckDateTime;
        /// <summary>
        /// Starts as an empty string, so a read before loading returns "" rather than null; there
        /// is no setter, so only LoadData and update notifications change it.
        /// </summary>
        private string _fieldOptimizerClientComputerName = "";
        /// <summary>
        /// Same lifecycle as the optimizer computer name: read-only from outside and written only
        /// by LoadData and by update notifications.
        /// </summary>
        private string _fieldPrinterIntegrityCheckClientComputerName = "";
        #endregion

        /// <summary>
        /// Creates a new object with the given initial data.
        /// </summary>
        /// <param name="dLastOptimizedTimeStamp"></param>
        /// <param name="objLastOptimizedDateTime"></param>
        /// <param name="objDownloadDateTime"></param>
        /// <param name="objLastDownloadTeachMode"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProductionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RecipeProductionInfo( 
            double? dLastOptimizedTimeStamp,
            DateTime? objLastOptimizedDateTime,
            DateTime? objDownloadDateTime,
            RecipeDownloadTeachMode? objLastDownloadTeachMode) : base()
        {
            // The debug guard skips the log call when debug logging is off; the message text is
            // fixed and does not include the argument values.
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting RecipeProductionInfo(dLastOptimizedTimeStamp,objLastOptimizedDateTime,objDownloadDateTime,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objLastDownloadTeachMode)");
            }

            // The scope is opened before the lock and committed after the lock is released, so the
            // whole create, including any retries, belongs to one transaction on this session.
            using( TransactionScope ts = new TransactionScope(this.SessionInstance) )
            {
                // Counter shared with ReliableChannelHelper through ref arguments; nothing else in
                // the loop changes it, so the loop ends only by break, by a rethrown exception, or
                // once a helper has raised it to MaxNumberOfRetryAttempts.
                int nConnectRetries = 0;

                // LockObject is held for every attempt, so the remote create, the LoadData that
                // follows and the alive-flag update are not interleaved with other code on this
                // object that takes the same lock.
                lock (LockObject)
                {
                    // The counter starts at 0, so with a limit of 3 the body can run while the
                    // counter is 0, 1 or 2; each pass either breaks, rethrows, or passes the
                    // counter to a helper.
                    while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {

                            // When the session marks the service dead and is not in the middle of
                            // initializing, no remote call is attempted in this pass; the helper
                            // probes the service and may advance the counter, and the next pass
                            // checks the flag again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                            }
                            else
                            {
                                // A fresh data contract carries only the values the caller
                                // supplied; null arguments leave the contract's own defaults in
                                // place instead of overwriting them.
                                var objRecipeProductionInfo =
                                    new Contracts.Data.Business.Objects.RecipeProductionInfo();

                                if (dLastOptimizedTimeStamp.HasValue) objRecipeProductionInfo.LastOptimizedTimeStamp =
                                    dLastOptimizedTimeStamp.Value;
                                if (objLastOptimizedDateTime.HasValue) objRecipeProductionInfo.LastOptimizedDateTime =
                                    objLastOptimizedDateTime.Value;
                                if (objDownloadDateTime.HasValue) objRecipeProductionInfo.DownloadDateTime =
                                    objDownloadDateTime.Value;
                                // The teach mode travels as its integer value: an enum member
                                // whose value is 1 is sent as 1 in LastDownloadTeachMode_Int.
                                if (objLastDownloadTeachMode.HasValue)
                                    objRecipeProductionInfo.LastDownloadTeachMode_Int = (int) objLastDownloadTeachMode.Value;

                                // The service returns the created record, and LoadData takes the
                                // OID and all eight field values from that reply rather than from
                                // the arguments, so any values the service fills in become visible
                                // locally.
                                LoadData(GetChannel().CreateWithInitialData(objRecipeProductionInfo));

                                // A successful call shows the service is reachable, so the flag is
                                // set back to true for later calls on the same session.
                                SessionInstance.IsServiceAlive = true;

                                // Leaving the loop here is the only success path; Commit below
                                // runs next.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication failures are handed to the helper together with
                            // the counter, which decides how many attempts remain; the loop tries
                            // again while the limit is not reached.
                            ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures get the same retry treatment as WCF communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                        } 
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged and rethrown at once without a retry,
                            // so the using block disposes the scope without reaching Commit.
                            Logger.DoLog("RecipeProductionInfo(double? dLastOptimizedTimeStamp,System.DateTime? objLastOptimizedDateTime,System.DateTime? objDownloadDateTime,ProxyBizTypes.RecipeDownloadTeachMode? objLastDownloadTeachMode): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }

                // Reached when the loop exits by break or when the counter hits the limit; in the
                // second case no create reply has been applied to this object.
                ts.Commit();
            };
        }
        /// <summary>
        /// Creates a new object with the given initial data in the given session.
        /// </summary>
        /// <param name="dLastOptimizedTimeStamp"></param>
        /// <param name="objLastOptimizedDateTime"></param>
        /// <param name="objDownloadDateTime"></param>
        /// <param name="objLastDownloadTeachMode"></param>
        /// <param name="session"></param>
        public RecipeProductionInfo( 
            double? dLastOptimizedTimeStamp,
            DateTime? objLastOptimizedDateTime,
            DateTime? objDownloadDateTime,
            RecipeDownloadTeachMode? objLastDownloadTeachMode,
            Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting RecipeProductionInfo(dLastOptimizedTimeStamp,objLastOptimizedDateTime,objDownloadDateTime,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objLastDownloadTeachMode)");
            }

            // Same flow as the session-less constructor, but the base receives the explicit
            // session, so SessionInstance, the retry limit and the channel all come from that
            // session.
            using( TransactionScope ts = new TransactionScope(this.SessionInstance) )
            {
                int nConnectRetries = 0;

                lock (LockObject)
                {
                    while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {

                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                            }
                            else
                            {
                                // The contract is built from the supplied nullable values in the
                                // same way: only arguments that have a value are copied over.
                                var objRecipeProductionInfo =
                                    new Contracts.Data.Business.Objects.RecipeProductionInfo();

                                if (dLastOptimizedTimeStamp.HasValue) 
                                    objRecipeProductionInfo.LastOptimizedTimeStamp = dLastOptimizedTimeStamp.Value;
                                if (objLastOptimizedDateTime.HasValue) 
                                    objRecipeProductionInfo.LastOptimizedDateTime = objLastOptimizedDateTime.Value;
                                if (objDownloadDateTime.HasValue) 
                                    objRecipeProductionInfo.DownloadDateTime = objDownloadDateTime.Value;
                                if (objLastDownloadTeachMode.HasValue) 
                                    objRecipeProductionInfo.LastDownloadTeachMode_Int = (int)objLastDownloadTeachMode.Value;

                                // The reply, not the arguments, supplies the OID and the field
                                // values through LoadData.
                                LoadData(GetChannel().CreateWithInitialData(objRecipeProductionInfo));

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                        } 
                        catch (System.Exception ex) 
                        {
                            Logger.DoLog("RecipeProductionInfo(double? dLastOptimizedTimeStamp,System.DateTime? objLastOptimizedDateTime,System.DateTime? objDownloadDateTime,ProxyBizTypes.RecipeDownloadTeachMode? objLastDownloadTeachMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }

                // Commit follows the same rule as in the other constructor: it runs after a break
                // or when the retries run out, but not after a rethrown exception.
                ts.Commit();
            };
        }

        #region constructors - for deserialization only


        /// <summary>
        /// Runs after the object graph has been deserialized; the object needs a session first,
        /// because the cache registration below and any later remote calls go through it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attaches the object to the session that the framework provides for deserialization.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The null check covers the case where no deserialization session is set; only
            // resource objects go into the static non-server cache, keyed by their OID.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

           // Parent links are restored last, after the session is in place.
           this.SetParentsAfterDeserialization();
        }
        #endregion
        /// <summary>
        /// Unlike the constructors that take initial data, the parameterless ones open no
        /// TransactionScope; the object is created on the service with its defaults, and LoadData
        /// copies back the result.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProductionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RecipeProductionInfo() : base()
        {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo()");
            }

            // Same retry counter and loop as above: the loop ends after a successful Create, on a
            // rethrown exception, or when the helpers raise the counter to the session limit.
            int nConnectRetries = 0;

            lock (LockObject)
            {
                while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                        }
                        else
                        {
                            // WCF call
                            LoadData(GetChannel().Create());

                            // Set only after both Create and LoadData succeed; an exception from
                            // LoadData that is not a communication or socket error is logged and
                            // rethrown by the catch blocks below.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    } 
                    catch(System.Exception ex)
                    {
                        Logger.DoLog("RecipeProductionInfo(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Session-bound form of the parameterless constructor, running the same create-and-load
        /// loop against the session passed in.
        /// </summary>
        public RecipeProductionInfo(Session session): base(session)
        {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo()");
            }

            int nConnectRetries = 0;

            lock (LockObject)
            {
                while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                        }
                        else
                        {
                            // WCF call
                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    } 
                    catch(System.Exception ex)
                    {
                        Logger.DoLog("RecipeProductionInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
            }
        }

        #region Internal constructors for deserialization or from parent (Method GetDataObjects)


        /// <summary>
        /// Wraps a data contract that is already at hand, so no remote call and no retry loop run
        /// here.
        /// </summary>
        internal RecipeProductionInfo(Contracts.Data.Business.Objects.RecipeProductionInfo data, IObject parent, Session session): base(session)
        {
            // The parent is set before LoadData, so the object already sits in the hierarchy when
            // the data is applied.
            this.SetParent(parent, true, true);

            LoadData(data);

            // Registration in the parent's sub-object cache comes last, after LoadData has set the
            // OID.
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Variant for an object reached through an association: the first flag passed to SetParent
        /// is false instead of true, and the association id is kept in _aid for
        /// OnUpdatedAssociation.
        /// </summary>
        internal RecipeProductionInfo(Contracts.Data.Business.Objects.RecipeProductionInfo data, IObject parent, AssociationId aid, Session session): base(session)
        {
            this.SetParent(parent, false, true);

            LoadData(data);

            // _aid is stored after LoadData; OnUpdatedAssociation later sends it to the service as
            // an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Internal constructors for after performing a 'create' on this proxy

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract: the base
        /// receives the notification, and any update packets it carries are applied through
        /// ProcessUpdateNotification.
        /// </summary>
        internal RecipeProductionInfo(IObject parent, NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which would otherwise set it, is
            // not called on this path.
            UpdateObjectType(ObjectType.RecipeProductionInfo);

            // A create notification can arrive without an update; the fields then keep their
            // initial values of 0.0, DateTime.MinValue, enum value 0 and empty strings.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded without a LoadData call, so a later LoadData on a resource object
            // returns at its first check and keeps these values.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an association proxy with no data and no notification, holding only its parent,
        /// its type and the association id, and marks it loaded at once.
        /// </summary>
        internal RecipeProductionInfo(IObject parent, AssociationId aid, Session session): base(session)
        {
            this.SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.RecipeProductionInfo);
            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <summary>
        /// Entry point for the common base contract; the as-cast filters out both null and
        /// contracts of any other type, which are ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractBase.ObjectBase data)
        {
            var productionInfo = data as DataContracts.RecipeProductionInfo;

            if (productionInfo != null)
            {
                LoadData(productionInfo);
            }
        }

        /// <summary>
        /// Copies a contract into this proxy and registers the proxy in the session caches; the
        /// constructors, Reload and LoadDataFromBase all use it.
        /// </summary>
        internal void LoadData(DataContracts.RecipeProductionInfo data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once: after its first successful load, later
                // calls, including those made by Reload, leave the fields as they are.
                // Non-resource objects are reloaded on every call.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading RecipeProductionInfo with OID: {0}", data.OID_Long);

                // IsLoaded is false while the fields are being replaced and becomes true only at
                // the end, so if any step below throws, the object stays marked as not loaded.
                IsLoaded = false;

                //Just for dongles since OID might change when dongle is released and available again.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Only negative OIDs are looked up. For example, a data.OID_Long of -7 with a
                    // map entry from -7 to 1234 makes the contract itself carry 1234, so the OID
                    // set below and the cache keys use 1234; an OID of -7 with no entry is kept
                    // unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID has to be set before the cache calls below, which key the object by
                // OID_Long.
                SetOid(data.OID_Long);

                // The base part of the contract is loaded before this class's own fields.
                base.LoadData(data);

                // The object is registered under its final, possibly remapped, OID before the
                // typed fields are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // All eight values are overwritten from the contract, including the two computer
                // names that have no public setter; these changes write no rollback entry.
                _fieldLastOptimizedTimeStamp = data.LastOptimizedTimeStamp;
                _fieldLastOptimizedDateTime = data.LastOptimizedDateTime;
                _fieldDownloadDateTime = data.DownloadDateTime;
                // The int from the contract is cast to the enum without a range check, so 99 would
                // be stored as (RecipeDownloadTeachMode)99.
                _fieldLastDownloadTeachMode = (RecipeDownloadTeachMode)data.LastDownloadTeachMode_Int;
                _fieldLastPrinterIntegrityCheckTimeStamp = data.LastPrinterIntegrityCheckTimeStamp;
                _fieldLastPrinterIntegrityCheckDateTime = data.LastPrinterIntegrityCheckDateTime;
                _fieldOptimizerClientComputerName = data.OptimizerClientComputerName;
                _fieldPrinterIntegrityCheckClientComputerName = data.PrinterIntegrityCheckClientComputerName;

                // Resource objects also go into the static non-server cache, the same cache that
                // OnDeserialization fills after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                UpdateObjectType(ObjectType.RecipeProductionInfo);

                // OnLoadDataComplete runs after the fields and the object type are set, so the
                // hook receives the contract and sees the finished field values.
                OnLoadDataComplete(data);

                // Set last, after the hook; together with the check at the top, this blocks any
                // further load of a resource object.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current record for this object's OID, parent and server object from the
        /// service and applies it through LoadData, using the same lock and retry loop as the
        /// constructors but without a transaction.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo.Reload()");
            }

            int nConnectRetries = 0;

            lock (LockObject)
            {
                while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // service is not alive and we don't re-initialize our session, so we should not attempt 
                        // to create the service proxies
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                        }
                        else
                        {
                            // The three ids identify the record on the service; they come from the
                            // last load, so a remapped OID is the one used here.
                            var objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // For a resource object that is already loaded, LoadData returns at
                            // once and the fetched data is dropped.
                            LoadData(objData);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    }
                    catch(System.Exception ex)
                    {
                        Logger.DoLog("RecipeProductionInfo.Reload(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Timestamp of last successful optimization run.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Timestamp of last successful optimization run.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double LastOptimizedTimeStamp
        {
            get 
            { 
                return _fieldLastOptimizedTimeStamp;
            }
            // Every setter follows one pattern: skip an equal value, write to the service inside a
            // transaction, record the old value for rollback, then change the local field.
            set 
            {
                // double.Equals is an exact comparison that also treats two NaN values as equal,
                // so setting 0.0 while the field holds 0.0 makes no remote call, whereas 0.1 + 0.2
                // differs from 0.3 and is sent.
                if (_fieldLastOptimizedTimeStamp.Equals(value)) return;

                // The transaction wraps the remote write and the rollback record; Commit is
                // reached only when the loop ends without a rethrown exception.
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    // The remote write comes first, so if it throws, the local
                                    // field and the rollback record are left untouched.
                                    GetChannel().set_LastOptimizedTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is recorded under the property id before it is
                                    // overwritten; IUndo.Undo switches on the same id and casts
                                    // the stored value back to double.
                                    RollbackManager.Set(_fieldLastOptimizedTimeStamp, PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp, this);
                                    _fieldLastOptimizedTimeStamp = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:double LastOptimizedTimeStamp: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    // Runs after the lock is released; it is also reached when the retries run
                    // out, and in that case the local field keeps its old value.
                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Last date when the recipe was  successfully optimized.
        /// </summary>
        [Documentation("Last date when the recipe was  successfully optimized.")]
        [DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public DateTime LastOptimizedDateTime
        {
            get 
            { 
                return _fieldLastOptimizedDateTime;
            }
            set 
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a UTC value and a local
                // value with the same ticks count as equal and no remote call is made.
                if (_fieldLastOptimizedDateTime.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    // The DateTime is passed to the channel unchanged; this proxy
                                    // does no Kind conversion.
                                    GetChannel().set_LastOptimizedDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // IUndo.Undo casts the recorded old value back with (DateTime)
                                    // for this id.
                                    RollbackManager.Set(_fieldLastOptimizedDateTime, PropertyId.RecipeProductionInfo_LastOptimizedDateTime, this);
                                    _fieldLastOptimizedDateTime = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:System.DateTime LastOptimizedDateTime: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Time Stamp from current  time when last download occurred.
        /// </summary>
        [Documentation("Time Stamp from current  time when last download occurred.")]
        [DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public DateTime DownloadDateTime
        {
            get 
            { 
                return _fieldDownloadDateTime;
            }
            set 
            {
                // Same tick-based comparison as the other DateTime setters; an unchanged value
                // returns before any transaction is opened.
                if (_fieldDownloadDateTime.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    GetChannel().set_DownloadDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldDownloadDateTime, PropertyId.RecipeProductionInfo_DownloadDateTime, this);
                                    _fieldDownloadDateTime = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:System.DateTime DownloadDateTime: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Teach mode of the last download
        /// </summary>
        [DefaultValue(RecipeDownloadTeachMode.TeachDuringProduction)]
        [Documentation("Teach mode of the last download")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public RecipeDownloadTeachMode LastDownloadTeachMode
        {
            get 
            { 
                return _fieldLastDownloadTeachMode;
            }
            set 
            {
                // Enum equality compares the underlying values, so only a different member value
                // triggers the remote write.
                if (_fieldLastDownloadTeachMode.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    // Sent as an int, matching how LoadData and the constructors
                                    // carry the teach mode.
                                    GetChannel().set_LastDownloadTeachMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                    RollbackManager.Set(_fieldLastDownloadTeachMode, PropertyId.RecipeProductionInfo_LastDownloadTeachMode, this);
                                    _fieldLastDownloadTeachMode = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:ProxyBizTypes.RecipeDownloadTeachMode LastDownloadTeachMode: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Time stamp of the last successful run of the printer integrity check. 0.0 means not successful.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Time stamp of the last successful run of the printer integrity check. 0.0 means not successful.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public double LastPrinterIntegrityCheckTimeStamp
        {
            get 
            { 
                return _fieldLastPrinterIntegrityCheckTimeStamp;
            }
            set 
            {
                // Same exact double comparison as LastOptimizedTimeStamp; the rollback id below is
                // the printer integrity check id that Undo handles.
                if (_fieldLastPrinterIntegrityCheckTimeStamp.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    GetChannel().set_LastPrinterIntegrityCheckTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldLastPrinterIntegrityCheckTimeStamp, PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp, this);
                                    _fieldLastPrinterIntegrityCheckTimeStamp = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:double LastPrinterIntegrityCheckTimeStamp: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Date time of the last successful run of the printer integrity check.
        /// </summary>
        [Documentation("Date time of the last successful run of the printer integrity check.")]
        [DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public DateTime LastPrinterIntegrityCheckDateTime
        {
            get 
            { 
                return _fieldLastPrinterIntegrityCheckDateTime;
            }
            set 
            {
                // Same DateTime pattern: a change goes to the service through
                // set_LastPrinterIntegrityCheckDateTime_Long before the local copy is updated.
                if (_fieldLastPrinterIntegrityCheckDateTime.Equals(value)) return;

                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nConnectRetries = 0;

                    lock (LockObject)
                    {
                        while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {

                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                                }
                                else
                                {
                                    GetChannel().set_LastPrinterIntegrityCheckDateTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldLastPrinterIntegrityCheckDateTime, PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime, this);
                                    _fieldLastPrinterIntegrityCheckDateTime = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                            } 
                            catch(System.Exception ex)
                            {
                                Logger.DoLog("RecipeProductionInfo:System.DateTime LastPrinterIntegrityCheckDateTime: Got exception!", Logger.LogLevel.Error, ex);

                                throw;
                            }
                        }
                    }

                    ts.Commit();
                };
            }
        }
        /// <summary>
        /// Contains the name of the computer where the last optimizer run was performed.
        /// </summary>
        [RangeValue(50)]
        [Documentation("Contains the name of the computer where the last optimizer run was performed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string OptimizerClientComputerName
        {
            // Read-only here; the value changes only through LoadData and update notifications,
            // and Undo has no case for it, passing such ids to OnCustomUndo.
            get 
            { 
                return _fieldOptimizerClientComputerName;
            }
        }
        /// <summary>
        /// Name of the computer where the printer integrity check had been executed on.
        /// </summary>
        [RangeValue(50)]
        [Documentation("Name of the computer where the printer integrity check had been executed on.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string PrinterIntegrityCheckClientComputerName
        {
            // Like OptimizerClientComputerName, this value is changed only by LoadData and by
            // update notifications; this class has no client write path for it.
            get 
            { 
                return _fieldPrinterIntegrityCheckClientComputerName;
            }
        }
        /// <summary>
        /// Override that reports _aid to the service, using the same lock and retry loop as the
        /// other remote calls but without a transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo.OnUpdatedAssociation()");
            }

            int nConnectRetries = 0;

            lock (LockObject)
            {
                while (nConnectRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nConnectRetries);
                        }
                        else
                        {
                            // The association id is sent as its int value together with
                            // ServerObjectId and ParentId_Long; no local field changes.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nConnectRetries, ex, SessionInstance);
                    } 
                    catch(System.Exception ex)
                    {
                        Logger.DoLog("RecipeProductionInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// A channel is requested from SessionManager on every call, by contract name and session,
        /// so each retry pass uses whatever channel the session holds at that moment.
        /// </summary>
        ChannelContracts.IRecipeProductionInfo GetChannel()
        {
            return SessionManager.GetChannel<ChannelContracts.IRecipeProductionInfo>("IRecipeProductionInfo", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy, so callers can reach the service contract
        /// directly.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// There is no built-in handling of create notifications; everything goes to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook reports for the deleted sub-object OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies server-side changes to the local fields without a remote call, a transaction or
        /// a rollback record; each packet is handled on its own, in the order given.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var updateNotificationUpdatePacket in notificationUpdate.Packets)
            {
                // The version is passed to SetVersionAndUpdate for the non-DateTime properties;
                // the DateTime cases below do not use it.
                var nVersion = updateNotificationUpdatePacket.Version;

                // The packet carries the property id as an int; ids of other properties fall
                // through to OnCustomProcessUpdateNotification.
                switch((PropertyId)updateNotificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp:
                        // NewValue is unboxed with (double), which succeeds only for a boxed
                        // double; a boxed float or int throws InvalidCastException and stops
                        // processing of the remaining packets.
                        SetVersionAndUpdate(PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp, nVersion, ref _fieldLastOptimizedTimeStamp, (double)updateNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.RecipeProductionInfo_LastOptimizedDateTime:
                        // DateTime changes arrive in the packet's DateTimeValue rather than
                        // NewValue and are written straight to the field, with no version passed
                        // on.
                        _fieldLastOptimizedDateTime = updateNotificationUpdatePacket.DateTimeValue;
                        break;
                    case PropertyId.RecipeProductionInfo_DownloadDateTime:
                        _fieldDownloadDateTime = updateNotificationUpdatePacket.DateTimeValue;
                        break;
                    case PropertyId.RecipeProductionInfo_LastDownloadTeachMode:
                        // Unboxing to the enum accepts either a boxed enum or a boxed value of its
                        // underlying integer type.
                        SetVersionAndUpdate(PropertyId.RecipeProductionInfo_LastDownloadTeachMode, nVersion, ref _fieldLastDownloadTeachMode, (RecipeDownloadTeachMode)updateNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp:
                        SetVersionAndUpdate(PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp, nVersion, ref _fieldLastPrinterIntegrityCheckTimeStamp, (double)updateNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime:
                        _fieldLastPrinterIntegrityCheckDateTime = updateNotificationUpdatePacket.DateTimeValue;
                        break;
                    case PropertyId.RecipeProductionInfo_OptimizerClientComputerName:
                        // The string cast accepts null, so a packet with a null NewValue passes
                        // null on as the new computer name; besides LoadData, these two cases are
                        // the only code in this class that changes the computer names.
                        SetVersionAndUpdate(PropertyId.RecipeProductionInfo_OptimizerClientComputerName, nVersion, ref _fieldOptimizerClientComputerName, (string)updateNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.RecipeProductionInfo_PrinterIntegrityCheckClientComputerName:
                        SetVersionAndUpdate(PropertyId.RecipeProductionInfo_PrinterIntegrityCheckClientComputerName, nVersion, ref _fieldPrinterIntegrityCheckClientComputerName, (string)updateNotificationUpdatePacket.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(updateNotificationUpdatePacket);
                        break;
                }
            }
        }
        /// <summary>
		/// Find method for top down object navigation
        /// Can be used to find an object of this type.
		/// </summary>
        /// <param name="nOid">Oid of root object</param>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long, which keeps every int value including negatives (-5
            // becomes -5L), and then call the long version.
            return FindObject((long) nOid);
        }


        /// <summary>
        /// Find method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <param name="nOid">Oid of root object</param>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject FindObject(long nOid)
        {
            // Declared outside the try so the finally block can log the outcome.
            IObject objectResult = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                // The search itself is InternalFindObject: a match on this object's own OID,
                // otherwise the hook.
                objectResult = InternalFindObject(nOid);

                return objectResult;
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                // Runs on return and on exception; when the search throws, objectResult is still
                // null, so the not-found message is logged after the error.
                if (objectResult != null)
                {
                    Logger.DoLog("RecipeProductionInfo[{2}].FindObject({0}) found object type: {1}", nOid, objectResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("RecipeProductionInfo[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
		}
		/// <summary>
        /// FindObject method for top down object navigation
		/// Can be used to find an object of this type.
		/// </summary>
        /// <param name="nOid">Oid of root object</param>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widened to long with no change in value, then searched through the long overload.
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// FindObject method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <param name="nOid">Oid of root object</param>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objectResult = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
                // InternalFindObjectDeep checks this object's OID and otherwise asks the
                // deep-search hook.
                objectResult = InternalFindObjectDeep(nOid);

                return objectResult;
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                if (objectResult != null)
                {
                    Logger.DoLog("RecipeProductionInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("RecipeProductionInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
		}
		/// <summary>
        /// GetChildServerObjects method for top down object navigation
		/// Collects the server objects below this object.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw (new ArgumentNullException("dictServerObjects"));
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting RecipeProductionInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                // The count covers every entry in the dictionary, including entries the caller
                // added before this call.
                Logger.DoLog("RecipeProductionInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
		/// <summary>
        /// GetChildSubObjects method for top down object navigation
		/// Collects this object and its sub objects.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked up front, so a null list fails with ArgumentNullException here rather than
            // inside InternalGetChildSubObjects.
            if (childObjects == null)
            {
                throw (new ArgumentNullException("childObjects"));
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
		/// <summary>
        /// FindServerObject method for top down object navigation
		/// Can be used to find an object of this type.
		/// </summary>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the server object id to long and calls the long overload.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// FindServerObject method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectResult = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                // No check against this object's own id here; InternalFindServerObject leaves the
                // lookup entirely to OnInternalFindServerObject.
                objectResult = InternalFindServerObject(nServerObjectId);

                return objectResult;
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                if (objectResult != null)
                {
                    Logger.DoLog("RecipeProductionInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("RecipeProductionInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
		}
		/// <summary>
        /// IsReferencedInHierarchy method for top down object navigation
		/// </summary>
		/// <param name="nOid">Oid of Object</param>
		/// <returns>true if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and calls the long overload.
            return IsReferencedInHierarchy((long) nOid);
        }


        /// <summary>
        /// IsReferencedInHierarchy method for top down object navigation
        /// </summary>
        /// <param name="nOid">Oid of Object</param>
        /// <returns>true if found.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Initialized to false, so the finally block logs false when the search throws.
            var bResult = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting RecipeProductionInfo[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);

                return bResult;
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally 
            {
                // Logs the result on every exit, without the debug guard that the start message
                // uses.
                Logger.DoLog("RecipeProductionInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);        
            }
		}
        /// <summary>
        /// Undo the last change (make one step back) on this object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read, so an operation that carries
            // several properties has only its first one restored here.
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            // The stored value is unboxed with a cast that matches each field's type; a value of
            // any other type throws InvalidCastException.
            object oldvalue = undoProperty.Value;
            switch(id) 
            {
                case PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp:
                    
                    // Logs the current value and the value being restored before the field is
                    // replaced.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldLastOptimizedTimeStamp +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    // Undo rewrites only the local field; it makes no remote call and records no
                    // new rollback entry.
                    _fieldLastOptimizedTimeStamp = (double)oldvalue;
                    break;
                case PropertyId.RecipeProductionInfo_LastOptimizedDateTime:
                    
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldLastOptimizedDateTime +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    _fieldLastOptimizedDateTime = (DateTime)oldvalue;
                    break;
                case PropertyId.RecipeProductionInfo_DownloadDateTime:
                    
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldDownloadDateTime +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    _fieldDownloadDateTime = (DateTime)oldvalue;
                    break;
                case PropertyId.RecipeProductionInfo_LastDownloadTeachMode:
                    
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldLastDownloadTeachMode +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    // The enum cast succeeds for the boxed enum that the setter stored.
                    _fieldLastDownloadTeachMode = (RecipeDownloadTeachMode)oldvalue;
                    break;
                case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp:
                    
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldLastPrinterIntegrityCheckTimeStamp +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    _fieldLastPrinterIntegrityCheckTimeStamp = (double)oldvalue;
                    break;
                case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime:
                    
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id +
                                    "] Value ] [" + this._fieldLastPrinterIntegrityCheckDateTime +
                                    "] Orig Value = [" + oldvalue + "].", "Undo");
                    
                    _fieldLastPrinterIntegrityCheckDateTime = (DateTime)oldvalue;
                    break;

                default:
                    // Ids without a case here, including the two computer name ids, go to
                    // OnCustomUndo with the old value.
                    OnCustomUndo(id, oldvalue);
                    break;
            }
        }
        /// <summary>
		/// Find method for top down object navigation
        /// Can be used to find an object of this type.
		/// </summary>
        /// <param name="nOid">Oid of root object</param>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the OID to long and calls the long overload, which compares it with OID_Long.
            return InternalFindObject((long) nOid);
        }


        /// <summary>
        /// Find method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <param name="nOid">Oid of root object</param>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try 
            {
				// A match on this object's own OID ends the search before any hook runs.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// Otherwise the hook's result is returned as it is; the public FindObject logs it
				// as not found when it is null.
				return this.OnInternalFindObject(nOid);
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
		}
		/// <summary>
        /// FindObject method for top down object navigation
		/// Can be used to find an object of this type.
		/// </summary>
        /// <param name="nOid">Oid of root object</param>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the OID to long and calls the long overload of the deep search.
            return InternalFindObjectDeep((long) nOid);
        }



        /// <summary>
        /// FindObject method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <param name="nOid">Oid of root object</param>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try 
            {
				// The deep search uses the same own-OID shortcut as InternalFindObject.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// With no match on this object, the deep-search hook decides the result.
				return this.OnInternalFindObjectDeep(nOid);
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
		}
		/// <summary>
        /// GetChildServerObjects method for top down object navigation
		/// Collects the server objects below this object.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try 
            {
                // nHierarchyLevel is a value parameter, so only the hook sees the increment:
                // called with 0, the hook receives 1 and the caller's variable stays 0.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
		/// <summary>
        /// GetChildSubObjects method for top down object navigation
		/// Collects this object and its sub objects.
		/// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so it comes before whatever the
                // hook adds; List allows duplicates, so two calls with the same list add this
                // object twice.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
		/// <summary>
        /// FindServerObject method for top down object navigation
		/// Can be used to find an object of this type.
		/// </summary>
		/// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the server object id to long and calls the long overload.
            return InternalFindServerObject((long) nServerObjectId);
        }



        /// <summary>
        /// FindServerObject method for top down object navigation
        /// Can be used to find an object of this type.
        /// </summary>
        /// <returns>Object in hierarchy with internal id = Nid or null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try 
            {
                // Server object ids are not compared with this object; the hook alone decides.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
		}
		/// <summary>
        /// IsReferencedInHierarchy method for top down object navigation
		/// </summary>
		/// <param name="nOid">Oid of Object</param>
		/// <returns>true if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and calls the long overload.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// IsReferencedInHierarchy method for top down object navigation
        /// </summary>
        /// <param name="nOid">Oid of Object</param>
        /// <returns>true if found.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            bool bResult = false;

            try 
            {
				// An object counts as referenced in its own hierarchy when the OID is its own.
				if (this.OID_Long == nOid)
				{
					return true;
				}

				// Otherwise the hook's answer is returned unchanged.
				bResult = this.OnInternalIsReferencedInHierarchy(nOid);

				return bResult;
            }
            catch(System.Exception ex)
            {
                Logger.DoLog("RecipeProductionInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
		}
    }
}
