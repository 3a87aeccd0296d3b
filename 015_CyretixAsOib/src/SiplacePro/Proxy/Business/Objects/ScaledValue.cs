/*
 * Wraps one server-side scaled value for a client session: a unit, a scaling-factor type and a
 * display value kept in local fields, plus a value, a raw scaling factor and a raw exponent that
 * are fetched from the server on every read. An instance comes into being in one of two ways: the
 * server is asked to create an object and the returned data is loaded, or the instance wraps data,
 * an association id or a create notification already received for a parent. Each server call runs
 * the same retry loop under LockObject, checks session liveness first and marks the session alive
 * after success. Property setters write to the server first, then record the old value for
 * rollback, then update the field, all inside a transaction scope. Update notifications and undo
 * operations rewrite the same three fields without going through the channel.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.WCF.Extensions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enumerations;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Lists;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPDataTypes;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSISequences_1;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSISequences_Miscellaneous;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSISequences_WorkpieceHandling;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSISequences_WorkpieceTransportSystem;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_1;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_ControlSystem;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_Discretes;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_DriveSystem;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_Miscellaneous;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_WorkPieceHandling;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_WorkpieceKinematicsArtefacts;
    using Cyretix.As.Oil.Domain.SiPlace.OpenInterface.FAPDataTypes.FAPSITypes_WorkpieceTransportSystem;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using BaseType=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase;
    using ObjectType=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using ScaledValueData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue;
    
    
    /// <summary>
    /// Marked serializable so the proxy can be written out and read back. Formatter-based
    /// deserialization does not run constructors, so the IDeserializationCallback member below
    /// reattaches the session, the static cache entry and the parent links.
    /// </summary>
    [Serializable()]
    public sealed class ScaledValue : BaseType, IDeserializationCallback, IProxy, IUndo
    {
        
        #region 'Pseudo' constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use ScaledValue(ProxyArch.Session session) if you are connecting to 
        /// more than one adapter.
        /// </summary>
        /// <remarks>
        /// Please use the constructor overloads that have the 'target' parameter other than 
        /// the plain constructor that does not have that parameter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ScaledValue() : 
                base()
        {
            // The logging scope lasts until the end of the using block. Every log line written
            // while the server object is created, including retries and a rethrown failure, falls
            // inside it.
            using(new Log4NetRuntimeContextScope("ScaledValue()"))
            {
                // trace:
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue()");
                }
                
                // The counter is declared outside the loop because both helpers receive it by
                // reference and may move it. With MaxNumberOfRetryAttempts of 3, a first pass that
                // finds the service down spends attempt 0 on ForceCheckAlive, and a successful
                // Create on attempt 1 leaves the loop through break.
                int nRetryCount = 0;

                // synchronize multiple read/write access
                lock (LockObject)
                {                
                    // Create Wrapper instance...
                    for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                    {
                        try
                        {
                            // A liveness check is forced only when the session is marked dead and
                            // is not initializing. While the session is initializing, the call
                            // goes ahead even if IsServiceAlive is false.
                            if 
                            (
                                SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false
                            )
                            {
                                // No Create is made on this pass and the loop advances to the next
                                // attempt. Because the counter is passed by reference, the helper
                                // can change how many attempts remain.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Create returns the new object's data, and LoadData sets the OID,
                                // the fields and the cache entries from it. In this constructor
                                // the OID and fields are set by this line alone.
                                LoadData(GetChannel().Create());
                                // Marking the session alive after a successful call lets later
                                // calls through the same session skip the forced liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }                        
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures do not leave the loop here. The helper
                            // receives the counter by reference together with the exception, so
                            // whether another attempt follows depends on what it does with them.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket errors take the same path as communication failures and count
                            // against the same retry budget.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch(Exception ex)
                        {
                            // Any other exception is logged and rethrown at once, with no further
                            // attempts. The lock and the logging scope are released as the
                            // exception leaves their blocks.
                            Logger.DoLog("ScaledValue(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same creation path as the parameterless constructor, but the given session goes to the
        /// base class, so SessionInstance, the retry limit and the channel all come from it.
        /// </summary>
        public ScaledValue(Session session) : 
                base(session)
        {
            // The scope name marks the session overload, while the debug message inside is the
            // same text the parameterless constructor writes.
            using(new Log4NetRuntimeContextScope("ScaledValue(ProxyArch.Session session)"))
            {
                // trace:
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue()");
                }
                
                // As in the other constructor, the counter lives outside the loop because the
                // helpers take it by reference.
                int nRetryCount = 0;

                // synchronize multiple read/write access
                lock (LockObject)
                {                
                    // Create Wrapper instance...
                    for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                    {
                        try
                        {
                            // Same liveness rule: a check is forced only when the service is
                            // marked dead and the session is not initializing.
                            if 
                            (
                                SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false
                            )
                            {
                                // This pass is spent on the liveness check, and the object is not
                                // created on this attempt.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The object is created on the server through this session's
                                // channel, and the returned data is loaded at once, which gives
                                // the wrapper its OID.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }                        
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket errors go to the shared handler with the
                            // counter by reference. Any other exception ends the loop by being
                            // rethrown.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ScaledValue(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already fetched for a parent, without calling the channel. The parent is set
        /// before LoadData so it is in place while the data loads. The object is added to the
        /// parent's sub-object cache after loading, once its OID is set.
        /// </summary>
        internal ScaledValue
        (
            ScaledValueData data, 
            IObject parent, 
            Session session
        ) 
            :
            base(session)
        {
            // This overload passes true as the first SetParent flag. The overloads taking an
            // association id or a notification pass false. Otherwise the steps run in the same
            // order as in the next constructor.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous overload, but it also keeps the association id, which
        /// OnUpdatedAssociation later sends to the server as an int.
        /// </summary>
        internal ScaledValue
        (
            ScaledValueData data, 
            IObject parent,
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, 
            Session session
        ) 
            : 
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so nothing in the loading path sees it. Of the
            // constructors, only the two taking an association id assign it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary> 
        ///  This constructor is used to create the corresponding wrapper object when receiving
        ///  a create notification.
        /// </summary>
        internal ScaledValue
        (
            IObject parent,
            NotificationCreateSubObject notificationCreate, 
            Session session
        ) :
            base(session, notificationCreate)
        {
            // No data object exists on this path. The object type is therefore set explicitly
            // instead of by LoadData, and property values come only from the update embedded in
            // the notification.
            SetParent(parent, false, true);
            
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);
            // When the notification carries no update, the three fields keep their default values,
            // yet IsLoaded is still set to true below.
            if(notificationCreate.NotificationUpdate != null)
            {
                // Applies each embedded update packet to the fields through the same switch used
                // for later update notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // IsLoaded is true before the object is added to the parent's sub-object cache. From
            // then on, LoadData returns early if this is a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This constructor is used by custom code to create the corresponding wrapper object using the 
        /// specified parent and association id and with optional creation properties
        /// </summary>
        internal ScaledValue 
        (
            IObject parent,
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
            Session session
        ) : 
            base(session)
        {
            // Creates a wrapper for a parent and an association id with no data and no channel
            // call. The unit, the scaling-factor type and the display value stay at their defaults
            // until a notification, a setter or a load changes them.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region CustomCode
        /// <summary>
        /// Cached unit. The Unit getter reads it without a server call. It is written by LoadData,
        /// by the Unit setter after a successful server write, by update notifications and by undo.
        /// </summary>
        private Business.Types.SIUnit _fieldUnit;
        
        /// <summary>
        /// Cached scaling-factor type. Its writers are the same four as for the unit: LoadData, the
        /// setter, update notifications and undo.
        /// </summary>
        private Business.Types.ScalingFactor _fieldScalingFactorType;
        
        /// <summary>
        /// Cached display value, with the same writers as the other two fields. Unlike Value and
        /// RawScalingFactor, which are fetched from the server on every read, it is returned from
        /// memory.
        /// </summary>
        private double _fieldDisplayValue;

        #endregion
        
        #region Method BusinessRuleChecks
        
        #region Method name="OnClearLimitsBusinessRuleCheck"(void OnClearLimitsBusinessRuleCheck())
        /// <summary>
        /// Business rule check for clearing limits. It holds no state of its own and delegates
        /// entirely to BusinessRuleReload.
        /// </summary>
        private void OnClearLimitsBusinessRuleCheck()
        {
            BusinessRuleReload();
        }
        #endregion        

        #endregion

        #region IDeserializationCallback

        /// <summary>
        /// Deserialization does not run the constructors, so this callback restores what they would
        /// set up. The session comes first because the cache registration that follows goes through
        /// _session. The static cache entry for resource objects comes next, and the parent links
        /// last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from Session.InitializingSessionForDeserialization. If _session is
            // still null afterwards, the cache registration is skipped, but the parents are still
            // restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered, keyed by OID, which mirrors the static
                // registration at the end of LoadData.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Method LoadDataFromBase

        /// <summary>
        /// Entry point used with the general data type. Anything that is not ScaledValue data,
        /// including null, is ignored and leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(ObjectType data)
        {
            ScaledValueData scaledValueData = data as ScaledValueData;
            if (scaledValueData != null)
            {
                // Runs the full typed load, including the lock and the early return for resource
                // objects that are already loaded.
                LoadData(scaledValueData);
            }
        }

        #endregion

        #region Method LoadData
        
        /// <summary>
        /// Copies server data into the wrapper under LockObject, so a load cannot interleave with a
        /// setter or getter running its retry loop on the same object. The caller's data object may
        /// be changed, because a negative OID that the session has mapped is rewritten in place.
        /// </summary>
        internal void LoadData(ScaledValueData data)
        {            
            lock(LockObject)
            {
                // A resource object that is already loaded is never reloaded. Reload on such an
                // object still calls the server but leaves its fields as they were.
                if (IsLoaded && IsResourceObject)
                {
                    // Do NOT reload resource objects!
                    return;
                }
                
                // The OID is logged before any remapping below, so the log shows the number as it
                // arrived.
                Logger.DoLog("Loading ScaledValue with OID: {0}", data.OID_Long);
                
                // Set the IsLoaded flag to false while loading
                IsLoaded = false;
                
                // HACK FOR HACK
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long]; 
                }
                
                // The OID is set before the base load and the cache registration, because the
                // cache calls below are keyed by OID_Long.
                SetOid(data.OID_Long);
                    
                // The base class loads its part of the data before this class copies its three
                // fields.
                base.LoadData(data);
                   
                // The object is registered in the session's cache of newly created non-server
                // objects under the final OID, on every load that gets past the early return.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                // The stored int is cast to the enum without a range check. A number with no
                // matching member still becomes an SIUnit value that prints as the number.
                this._fieldUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)(data.Unit_Int);
                
                // The scaling-factor type goes through the same unchecked int-to-enum cast.
                this._fieldScalingFactorType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)(data.ScalingFactorType_Int);
                
                // The display value is copied as is. Value and the raw scaling data are not part
                // of the load.
                this._fieldDisplayValue = data.DisplayValue;
                

                // Register as static resource if this is a resource object!
                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static cache under the same OID, the
                    // entry that the deserialization callback recreates.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValue);

                // The completion hook receives the same data after the fields are set, while
                // IsLoaded is still false.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }
        
        #endregion

        #region Method Reload
        
        /// <summary>
        /// Reload ScaledValue.
        /// </summary>
        public override void Reload()
        {
            // Reload asks the server for fresh data and hands it to LoadData. The call is wrapped
            // in the same retry loop as the constructors.
            using(new Log4NetRuntimeContextScope("Reload"))
            {
                // trace:
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue.Reload()");
                }
                
                int nRetryCount = 0;
                
                // synchronize multiple read/write access
                lock (LockObject)
                {                
                    // Create Wrapper instance...
                    for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                    {
                        try
                        {
                            if 
                            (
                                SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false
                            )
                            {
                                // The reload is not attempted on this pass while the session is
                                // checked. The fields keep their previous values until a later
                                // attempt succeeds.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {                                
                                // The OID, the parent id and the server object id together
                                // identify the object for the server. LoadData then applies the
                                // OID mapping, the cache registration and the field copy as on
                                // first load.
                                ScaledValueData result = GetChannel().Reload_Long
                                (
                                    OID_Long, 
                                    ParentId_Long, 
                                    ServerObjectId
                                );                                
                                // Loading runs inside the retry loop. An exception thrown by
                                // LoadData itself, other than a communication or socket error, is
                                // therefore logged and rethrown like a server failure.
                                LoadData(result);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }                            
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ScaledValue.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        #endregion

        #region Properties

        #region Method name="get_Unit" void get_Unit()
        
        /// <summary>
        /// Standard-Property "Unit" of type "Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit".
        /// </summary>
        [
            System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit.Undefined),
            DocumentationAttribute("The unit of the scaled value."),
            ModelAttribute(true),
            PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit Unit
        {
            // Returns the cached field with no server call. The value reflects the last load,
            // setter, notification or undo.
            get
            {
                return _fieldUnit;
            }
            
            set
            {               
                // The setter's order matters: the server is written first, then the old value goes
                // to the rollback manager, then the field changes. If the server call throws,
                // neither the rollback entry nor the field is touched.
                using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.SIUnit Unit"))
                {
                    // Does the current value equal the new value?
                    if (_fieldUnit.Equals(value))
                    {
                        // Setting the current value again returns before any transaction, server
                        // call or rollback entry.
                        return;
                    }

                    // Set value in server...                
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {                    
                        // The transaction scope wraps the whole retry loop. Commit is reached only
                        // when no exception escapes the loop, and the using block disposes the
                        // scope on every path.
                        int nRetryCount = 0;

                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        // The write is not attempted on this pass, and the field
                                        // and the rollback manager are left untouched.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        // The enum goes to the server as its int value, the same
                                        // form LoadData reads back from Unit_Int.
                                        GetChannel().set_Unit_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        
                                        // The rollback entry has to take _fieldUnit before the
                                        // next line overwrites it. IUndo.Undo later swaps the
                                        // stored value back into the field.
                                        RollbackManager.Set(_fieldUnit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit, this);
                                        
                                        _fieldUnit = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:ProxyBizTypes.SIUnit Unit: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop whenever no exception escaped it. A rethrown
                        // exception skips it, and the scope is then only disposed.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion
        
        #region Method name="get_ScalingFactorType" void get_ScalingFactorType()
        
        /// <summary>
        /// Standard-Property "ScalingFactorType" of type "Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor".
        /// </summary>
        [
            System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor.None),
            DocumentationAttribute("The scaling factor."),
            ModelAttribute(true),
            PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)
        ]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor ScalingFactorType
        {
            get
            {
                // Returns the cached scaling-factor type without a server call.
                return _fieldScalingFactorType;
            }
            
            set
            {               
                // Same write order as the Unit setter: server first, then a rollback entry with
                // the old value, then the field, all inside one transaction scope.
                using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.ScalingFactor ScalingFactorType"))
                {
                    // Does the current value equal the new value?
                    if (_fieldScalingFactorType.Equals(value))
                    {
                        // An unchanged value returns before the transaction scope is created.
                        return;
                    }

                    // Set value in server...                
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {                    
                        int nRetryCount = 0;

                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        // The value is sent as the enum's int value, matching
                                        // ScalingFactorType_Int as read in LoadData.
                                        GetChannel().set_ScalingFactorType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        
                                        // The old value is recorded before the field is
                                        // overwritten, so that Undo can restore it.
                                        RollbackManager.Set(_fieldScalingFactorType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType, this);
                                        
                                        _fieldScalingFactorType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:ProxyBizTypes.ScalingFactor ScalingFactorType: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the retry loop. An exception rethrown from inside skips
                        // it.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion
        
        #region Method name="get_double Value"
        
        /// <summary>
        /// Standard-Property "Value" of type "double".
        /// </summary>
        [ModelAttribute(false)]
        public double Value
        {
            get
            {
                // Value is not cached. Each read makes a server round trip under the lock, so
                // repeated reads cost one call each.
                using(new Log4NetRuntimeContextScope("get_double Value"))
                {
                    // Starts at 0.0. This is what the getter returns when there is no session, or
                    // when the loop ends without a successful call.
                    double result = default(double);
                            
                    int nRetryCount = 0;
                    
                    // Without a session no call is attempted and 0.0 is returned instead of an
                    // exception.
                    if (SessionInstance != null)
                    {
                        
                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        // The service is checked on this pass, and result is left
                                        // at its current value.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        // The server's answer is cast to double and not stored, so
                                        // the next read asks again.
                                        result = (double)(GetChannel().get_Value_Long(OID_Long, ParentId_Long, ServerObjectId));
                                        
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:double Value: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    
                    return result;
                }
            }
        }
        #endregion

        #region Method name="get_double RawScalingFactor"
        
        /// <summary>
        /// Standard-Property "RawScalingFactor" of type "double".
        /// </summary>
        [ModelAttribute(false)]
        public double RawScalingFactor
        {
            get
            {
                // RawScalingFactor is fetched from the server on every read, like Value. It
                // returns 0.0 when there is no session.
                using(new Log4NetRuntimeContextScope("get_double RawScalingFactor"))
                {
                    double result = default(double);
                            
                    int nRetryCount = 0;
                    
                    if (SessionInstance != null)
                    {
                        
                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        // The liveness check takes this pass, and no factor is
                                        // read on it.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        // Not cached, so the next read calls the server again.
                                        result = (double)(GetChannel().get_RawScalingFactor_Long(OID_Long, ParentId_Long, ServerObjectId));
                                        
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:double RawScalingFactor: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    
                    return result;
                }
            }
        }
        #endregion

        #region Method name="get_int RawScalingFactorExponent"
        
        /// <summary>
        /// Standard-Property "RawScalingFactorExponent" of type "int".
        /// </summary>
        [ModelAttribute(false)]
        public int RawScalingFactorExponent
        {
            get
            {
                // The raw exponent is read from the server each time. With no session, or with no
                // successful attempt, the default 0 is returned.
                using(new Log4NetRuntimeContextScope("get_int RawScalingFactorExponent"))
                {
                    int result = default(int);
                            
                    int nRetryCount = 0;
                    
                    if (SessionInstance != null)
                    {
                        
                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        // The liveness check takes this pass, and result stays 0
                                        // for now.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        // The server's answer is cast to int and returned without
                                        // caching.
                                        result = (int)(GetChannel().get_RawScalingFactorExponent_Long(OID_Long, ParentId_Long, ServerObjectId));
                                        
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:int RawScalingFactorExponent: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    
                    return result;
                }
            }
        }
        #endregion
        
        #region Method name="get_double DisplayValue" void get_DisplayValue()
        
        /// <summary>
        /// Standard-Property "DisplayValue" of type "double".
        /// </summary>
        [
            System.ComponentModel.DefaultValueAttribute(0),
            DocumentationAttribute("The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value."),
            ModelAttribute(true),
            PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)
        ]
        public double DisplayValue
        {
            get
            {
                return _fieldDisplayValue;
            }
            
            set
            {               
                // The DisplayValue setter keeps the same order as the other setters: server write,
                // then a rollback entry with the old value, then the field.
                using(new Log4NetRuntimeContextScope("set_double DisplayValue"))
                {
                    // Does the current value equal the new value?
                    if (_fieldDisplayValue.Equals(value))
                    {
                        // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0.
                        // Assigning NaN over NaN, or -0.0 over 0.0, therefore returns here with no
                        // server call.
                        return;
                    }

                    // Set value in server...                
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {                    
                        int nRetryCount = 0;

                        // synchronize multiple read/write access
                        lock (LockObject)
                        {                        
                            // Create Wrapper instance...
                            for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                            {
                                try
                                {
                                    if 
                                    (
                                        SessionInstance.IsServiceAlive == false && 
                                        SessionInstance.IsInitializing == false
                                    )
                                    {
                                        // The write is not attempted on this pass, and the field
                                        // keeps its value.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    }
                                    else
                                    {
                                        
                                        GetChannel().set_DisplayValue_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                                        
                                        // The old display value is captured before the assignment
                                        // below overwrites it, so Undo can swap it back.
                                        RollbackManager.Set(_fieldDisplayValue, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue, this);
                                        
                                        _fieldDisplayValue = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("ScaledValue:double DisplayValue: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion        
        #endregion

        #region Method OnUpdatedAssociation

        /// <summary>
        /// Tells the server that this object's association changed, sending the stored association
        /// id as an int. When no constructor assigned _aid, its default value is sent.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                // trace:
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue.OnUpdatedAssociation()");
                }

                int nRetryCount = 0;

                // synchronize multiple read/write access
                lock (LockObject)
                {                
                    // Create Wrapper instance...
                    for (; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; nRetryCount++)
                    {
                        try
                        {
                            if 
                            (
                                SessionInstance.IsServiceAlive == false && 
                                SessionInstance.IsInitializing == false
                            )
                            {
                                // The liveness check takes this pass, and the server is not told
                                // on this attempt.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                
                                // _aid, converted to int, is the one value sent from this object's
                                // own state besides the ids.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                
                                // The session is marked alive only after the notification call
                                // succeeds.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }                        
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);                        
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("ScaledValue.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The channel is looked up by contract name and session on every call instead of being
        /// kept in a field. Each server call uses whatever channel the session manager returns for
        /// this session at that moment.
        /// </summary>
        private IScaledValue GetChannel()
        {
            return SessionManager.GetChannel<IScaledValue>("IScaledValue", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel lookup through IProxy, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Create notifications go entirely to the custom hook. This class adds no handling of its
        /// own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// The custom hook decides about a deleted sub-object, and its result is returned
        /// unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies the packets of an update notification in order without using the channel.
        /// Packets for the three cached properties update their fields through SetVersionAndUpdate
        /// with the packet's version. Packets for any other property go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int packetProperyVersion = packet.Version;
                switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit :
                    
                        // Unboxing packet.NewValue to SIUnit works when it holds an SIUnit or a
                        // boxed value of the enum's underlying type. Any other boxed type throws
                        // InvalidCastException, and the remaining packets are not processed.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit>
                        (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit, packetProperyVersion, ref _fieldUnit, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType :
                    
                        // Same unboxing rule for the scaling-factor type. The field is passed by
                        // reference so that SetVersionAndUpdate can write it directly.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor>
                        (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType, packetProperyVersion, ref _fieldScalingFactorType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue :
                    
                        // Unboxing to double needs a boxed double. A boxed int or float here
                        // throws InvalidCastException, because unboxing does not convert.
                        SetVersionAndUpdate<double>
                        (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue, packetProperyVersion, ref _fieldDisplayValue, (double)packet.NewValue);
                    
                        break;
                    default:
                        // Unknown property ids are not dropped. Each such packet is handed to the
                        // custom hook on its own.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overload widens the OID to long. Every int keeps its number, so results match
        /// the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block runs even when the search
        /// throws. result is still null then, so "did not find" is logged before the exception
        /// propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ScaledValue[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            try
            {        
                result = InternalFindObject(nOid);       
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    // The logged type is the runtime class of the object found, which can differ
                    // from ScaledValue when the hook returns another object.
                    Logger.DoLog("ScaledValue[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);    
                }
                else
                {
                    Logger.DoLog("ScaledValue[{1}].FindObject({0}) did not find Object", nOid, OID_Long);    
                }
            }
            
            return result;
        }
     
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep, but inside a logging
        /// scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using(new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                
                try
                {        
                    result = InternalFindObjectDeep(nOid);      
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ScaledValue.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        Logger.DoLog("ScaledValue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);    
                    }
                    else
                    {
                        Logger.DoLog("ScaledValue[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);    
                    }
                }
                
                return result;
            }
        }
    
        /// <summary>
        /// Validates the dictionary, then delegates to InternalGetChildServerObjects, which raises
        /// the hierarchy level by one before calling the hook. The count logged in finally covers
        /// the whole dictionary, including entries the caller put in before.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    // The check comes before logging and delegating. A null dictionary throws
                    // ArgumentNullException here and never reaches the finally block that reads
                    // its Count.
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                
                try
                {        
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ScaledValue.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ScaledValue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);    
                }
            }
        }

        /// <summary>
        /// Rejects a null list before delegating. The list then receives this object first,
        /// followed by whatever the hook adds.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if(childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logs around InternalFindServerObject. The internal version does not compare against this
        /// object's own ids and goes straight to the hook.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ScaledValue[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {        
                result = InternalFindServerObject(nServerObjectId);       
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ScaledValue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);    
                }
                else
                {
                    Logger.DoLog("ScaledValue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);    
                }
            }
            
            return result;
        }
     
        /// <summary>
        /// Widens the OID to long and defers to the long overload, as the other int overloads do.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns whether the OID is this object's own or is reported by the hook. The result
        /// logged in finally is still false when the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool result = false;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ScaledValue[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                
                try
                {        
                    result = InternalIsReferencedInHierarchy(nOid);      
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ScaledValue.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ScaledValue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);    
                }
                
                return result;
            }
        }
        #endregion

        #region 'Custom code' support methods

        /// <summary>
        /// A rollback is being performed for the object. Restore this object's property per the stored operation.
        /// </summary>
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is read. The field is set directly here,
            // with no channel call, transaction or new rollback entry.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyToRestore = undoProperty.Id;
            object value = undoProperty.Value;
            switch(propertyToRestore)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_Unit :
                    
                    // Logs the current value and the stored one before they are swapped.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyToRestore.ToString() + "] Value ] [" + _fieldUnit.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tempUnit = _fieldUnit;
                    // The stored value is unboxed to SIUnit. A null stored value throws
                    // NullReferenceException on unboxing.
                    _fieldUnit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit)value;
                    value = tempUnit;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_ScalingFactorType :
                    
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyToRestore.ToString() + "] Value ] [" + _fieldScalingFactorType.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tempScalingFactorType = _fieldScalingFactorType;
                    _fieldScalingFactorType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor)value;
                    value = tempScalingFactorType;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValue_DisplayValue :
                    
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyToRestore.ToString() + "] Value ] [" + _fieldDisplayValue.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object tempDisplayValue = _fieldDisplayValue;
                    // Unboxing to double requires the stored object to be a boxed double. Any
                    // other type throws InvalidCastException.
                    _fieldDisplayValue = (double)value;
                    value = tempDisplayValue;
                    break;
                default:
                    // Properties not handled by this switch go to the custom undo hook.
                    value = OnCustomUndo(propertyToRestore, value);
                    break;
            }
        }

        #region "InternalFind*" method implementations'

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);            
        }

        /// <summary>
        /// Matches this object by OID first and otherwise asks the hook, so a search for this
        /// object's own OID never reaches the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return this;
                }
                
                return OnInternalFindObject(nOid); 
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }            
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);            
        }

        /// <summary>
        /// Same self check as InternalFindObject before the deep search is handed to the hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return this;
                }
                
                return OnInternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }            
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);            
        }

        /// <summary>
        /// No self check here. The server object id goes straight to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);               
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }    
        }

        #endregion
        
        #region "InternalGet*" method implementations'

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a copy, so the increment reaches only the hook: a caller passing 0
                // keeps 0 while the hook receives 1.
                nHierarchyLevel++;
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }            
        }
        
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before any children the hook adds, so it comes ahead of
                // them in the list.
                childObjects.Add(this);       
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region InternalIsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);            
        }

        /// <summary>
        /// A match on this object's own OID answers true without consulting the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return true;
                }
                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("ScaledValue.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }            
        }
        #endregion
        #endregion        
    }
}
