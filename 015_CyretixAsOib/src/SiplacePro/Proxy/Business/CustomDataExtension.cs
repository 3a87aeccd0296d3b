/*
 * Client-side proxy for one custom data record, holding display text, text type, value and
 * checksum, that mirrors a remote object reached through an ICustomDataExtension channel. Public
 * constructors ask the channel to create the object and pass the returned contract to LoadData.
 * LoadData fills the cached fields and registers the instance in the session's object cache.
 * Internal constructors build the proxy from data already fetched for a parent, or from a create
 * notification. The four modelled setters write to the channel first, record the old value with
 * RollbackManager and then update the cache inside a TransactionScope, while update notifications
 * and IUndo.Undo write the fields directly. Every remote call runs under LockObject in a retry
 * loop bounded by the session's MaxNumberOfRetryAttempts.
 */
using System;
using Cyretix.As.Oib.Common.Utilities;
using Log4NetRuntimeContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using CoreProxy = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using CommunicationException = System.ServiceModel.CommunicationException;
using SocketException = System.Net.Sockets.SocketException;
using CoreContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business
{
    #region Objects
    
    namespace Objects
    {
        /// <summary>
        /// Serializable so a proxy can be written out and restored; after a restore,
        /// OnDeserialization reattaches the session, the cache entry and the parents. IProxy
        /// exposes the channel object, and IUndo lets undo operations carrying the property ids
        /// recorded by the setters restore the cached fields.
        /// </summary>
        [Serializable]
        public sealed class CustomDataExtension : ProxyArchBaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
        {
            #region Fields 
            /// <summary>
            /// Cached copies of the remote properties. They start as an empty string and zero, so
            /// the getters return these values before LoadData runs. They change only through
            /// LoadData, a setter after a successful remote write, an update notification or Undo.
            /// </summary>
            private string _fieldDisplayText = "";
            /// <summary>
            /// Filled in LoadData by casting the contract's DisplayTextType_Int; the enum cast does
            /// not check that the integer names a defined member.
            /// </summary>
            private DataContractBizTypes.CustomDataExtensionTextType _fieldDisplayTextType;
            private string _fieldValue = "";
            private int _fieldChecksum = 0;
            #endregion
            
            #region Constructors
            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtension(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public CustomDataExtension()
            {
                // Creation without a session argument: the remote create uses the SessionInstance
                // the base class provides. The scope label names this constructor in log output
                // for the duration of the block.
                using (new Log4NetRuntimeContextScope("CustomDataExtension()"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension()");
                    }

                    // Counts attempts. It is passed by reference to ForceCheckAlive and
                    // HandleCommunicationError, which are the only code that can move it toward
                    // the limit. The loop ends by the return in the success branch, by a rethrown
                    // exception, or once the counter reaches MaxNumberOfRetryAttempts.
                    int nRetryAttempt = 0;

                    // LockObject serialises this object's remote calls and field updates. LoadData
                    // locks it again, which works because a C# lock is re-entrant on the same
                    // thread.
                    lock (LockObject)
                    {
                        // If MaxNumberOfRetryAttempts is zero or less, the body never runs and the
                        // constructor completes without creating or loading anything.
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session is neither marked alive nor initializing, this
                                // pass only probes the connection through ForceCheckAlive, and the
                                // next iteration re-tests the flags. During initialization the
                                // create call goes ahead even if IsServiceAlive is false.
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    // Create returns the new object's contract data, which
                                    // LoadData turns into this proxy's OID, fields and cache
                                    // entries.
                                    this.LoadData(this.GetChannel().Create());
                                    // A successful round trip marks the service alive, so later
                                    // calls on the same session skip the probe branch.
                                    SessionInstance.IsServiceAlive = true;
                                    return;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication and socket failures go to the shared helper with
                                // the counter by reference, and the loop tries again; these two
                                // exception types never leave the loop directly.
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level and rethrown
                                // unchanged, which ends construction without further retries.
                                Logger.DoLog("CustomDataExtension(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
            }

            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary> 
            public CustomDataExtension(ProxyArch.Objects.Session session) : base(session) 
            { 
                // Same create sequence as the parameterless constructor, except that base(session)
                // binds the proxy to the given session first. SessionInstance, GetChannel and the
                // retry limit then all come from that session.
                using (new Log4NetRuntimeContextScope("CustomDataExtension(ProxyArch.Session session)"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension()");
                    }

                    int nRetryAttempt = 0;

                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    // The proxy is loaded from the server's reply while LockObject
                                    // is still held by this constructor.
                                    this.LoadData(this.GetChannel().Create());
                                    SessionInstance.IsServiceAlive = true;
                                    return;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The log text names this overload, so the two otherwise identical
                                // constructors can be told apart in error logs.
                                Logger.DoLog("CustomDataExtension(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
            }

            /// <summary> 
            /// Called after deserialization to restore the session, the resource cache entry and the parents 
            /// </summary> 
            /// <param name="sender">Object that initiated the callback</param>
            void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
            { 
                // Deserialization does not run constructors, so the session is reattached here
                // from Session.InitializingSessionForDeserialization. It comes first because the
                // cache registration below reads _session.
                SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

                // Only resource objects go back into the static non-server cache, keyed by
                // OID_Long; the null check skips registration when no session is attached.
                if (null != _session && IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, ((ProxyArchInterfaces.IObject)this));
                }

                // Parents are restored last, after the session and the cache entry are in place.
                SetParentsAfterDeserialization();
            }

            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary>
            /// <param name="data">CustomDataExtension</param> 
            /// <param name="parent">Parent of CustomDataExtension</param> 
            internal CustomDataExtension(CoreContracts.CustomDataExtension data, ProxyArchInterfaces.IObject parent, ProxyArch.Objects.Session session) : base(session) 
            { 
                // Builds a proxy from contract data already fetched for a parent, without calling
                // the channel itself. This is the only constructor that passes true as the second
                // SetParent argument. The sub-object cache registration waits until LoadData has
                // assigned the OID.
                SetParent(parent, true, true);
                this.LoadData(data);
                this.AddToServerObjectSubObjectCache(parent);
            }

            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary>
            /// <param name="data">CustomDataExtension</param> 
            /// <param name="parent">Parent of CustomDataExtension</param> 
            /// <param name="aid">Association id CustomDataExtension</param>  
            internal CustomDataExtension(CoreContracts.CustomDataExtension data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session) 
            { 
                // Same as the previous data constructor, but it passes false to SetParent and
                // stores the association id after loading.
                SetParent(parent, false, true);
                this.LoadData(data);
                // OnUpdatedAssociation later sends this stored association id to the channel as an
                // int.
                _aid = aid;
                this.AddToServerObjectSubObjectCache(parent);
            }

            /// <summary>
            /// Creates a new instance of CustomDataExtension
            /// </summary>
            /// <param name="parent">Parent of CustomDataExtension</param>
            /// <param name="notificationCreate">Create notification</param> 
            internal CustomDataExtension(ProxyArchInterfaces.IObject parent, DataContractNotify.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
            {
                // Builds the proxy from a create notification instead of contract data.
                // base(session, notificationCreate) receives the notification, and the object type
                // is set here because LoadData, which normally sets it, is not called on this
                // path.
                SetParent(parent, false, true);
                this.UpdateObjectType(ProxyTypes.ObjectType.CustomDataExtension);
    
                // A create notification may carry no update; the fields then keep their initial
                // empty or zero values.
                if (notificationCreate.NotificationUpdate != null)
                {
                    this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
                }

                // Marked loaded here because LoadData, which normally sets the flag, never runs on
                // this path.
                IsLoaded = true;

                this.AddToServerObjectSubObjectCache(parent);
            }

            /// <summary>
            /// Creates a new instance of CustomDataExtension
            /// </summary>
            /// <param name="parent">Parent of CustomDataExtension</param>
            /// <param name="aid">AID to use</param> 
            internal CustomDataExtension(ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
            {
                // Creates a loaded proxy from only a parent and an association id. No data is
                // fetched, so all fields keep their empty or zero initial values until a
                // notification or Reload fills them.
                SetParent(parent, false, true);
                this.UpdateObjectType(ProxyTypes.ObjectType.CustomDataExtension);
                _aid = aid;
              
                IsLoaded = true;

                this.AddToServerObjectSubObjectCache(parent);
            }
            #endregion

            /// <summary>
            /// Loads through the base contract type. Data of any other contract type is ignored,
            /// and a null argument also falls through because the as-cast yields null.
            /// </summary>
            internal override void LoadDataFromBase(DataContractArch.ObjectBase data)
            {
                CoreContracts.CustomDataExtension specificData = data as CoreContracts.CustomDataExtension;
                if (specificData != null)
                {
                    this.LoadData(specificData);
                }
            }

            #region Methods from the CustomDataExtension interface 
            /// <summary> 
            /// This function loads the members of the CustomDataExtension class into the proxy.
            /// </summary>
            internal void LoadData(CoreContracts.CustomDataExtension data)
            {
                lock (LockObject)
                {
                    // Resource objects are loaded once. After the first complete load, later calls
                    // from Reload or LoadDataFromBase return here without touching the fields.
                    // Non-resource objects are refreshed on every call.
                    if (IsLoaded && IsResourceObject) return;
                    
                    Logger.DoLog("Loading CustomDataExtension with OID: {0}", data.OID_Long);
    
                    // IsLoaded stays false until the last step, so if any step below throws, the
                    // object is left marked as not loaded.
                    IsLoaded = false;

                    // Negative OIDs found in the session's MapOids are swapped for their mapped
                    // value; for example, with MapOids[-3] = 1200, data.OID_Long becomes 1200. The
                    // contract object itself is modified, so the caller's copy sees the new OID
                    // too. Negative OIDs without a mapping are kept as they are.
                    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }

                    // The OID is fixed before the cache calls below, which key on OID_Long.
                    SetOid(data.OID_Long);

                    base.LoadData(data);
    
                    #region Update Properties
                    
                    // Registered as newly created under the final OID before the property fields
                    // are copied.
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    
                    // Fields are overwritten straight from the contract with no rollback entry: a
                    // load is not treated as an edit.
                    _fieldDisplayText = data.DisplayText;
                    _fieldDisplayTextType = (DataContractBizTypes.CustomDataExtensionTextType)data.DisplayTextType_Int;
                    _fieldValue = data.Value;
                    _fieldChecksum = data.Checksum;
                    
                    // Resource objects also go into the static non-server cache, the same cache
                    // that OnDeserialization fills again after a restore.
                    if (IsResourceObject)
                    {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    
                    // The object type is set on every load, as the notification and aid
                    // constructors do without LoadData.
                    this.UpdateObjectType(ProxyTypes.ObjectType.CustomDataExtension);
                    
                    // The completion hook runs after all fields are set but before IsLoaded turns
                    // true.
                    this.OnLoadDataComplete(data);
    
                    #endregion
    
                    IsLoaded = true;
                }
            }
                
            /// <summary> 
            /// This function gets the data for the object from the server and loads it within the proxy. 
            /// </summary>
            public override void Reload()
            {
                // Fetches fresh contract data for this object and runs it through LoadData. For a
                // resource object that is already loaded, LoadData returns early, so the fetched
                // data is not applied.
                using (new Log4NetRuntimeContextScope("Reload"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension.Reload()");
                    }

                    int nRetryAttempt = 0;

                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    CoreContracts.CustomDataExtension data;
                
                                    // The OID, parent id and server object id are read at call
                                    // time, so the query uses their current values.
                                    data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                
                                    this.LoadData(data);

                                    SessionInstance.IsServiceAlive = true;
                                    return;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Exceptions thrown by LoadData also arrive here; they are logged
                                // and rethrown without retry, and IsLoaded then stays false.
                                Logger.DoLog("CustomDataExtension.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
            }
            
            /// <summary>
            /// Text that is displayed in the graphical representation of the object
            /// </summary> 
            [ProxyArchAttributes.RangeValue(125)]
            [System.ComponentModel.DefaultValue("")]
            [ProxyArchAttributes.Documentation("Text that is displayed in the graphical representation of the object")]
            [ProxyArchAttributes.Model(true)]
            [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)] 
            public string DisplayText
            {
                get
                {
                    return _fieldDisplayText;
                }
                // Writes through to the remote object; the cached field changes only after the
                // channel call succeeds.
                set  
                {
                    using (new Log4NetRuntimeContextScope("set_string DisplayText"))
                    {
                        // An equal value returns before a transaction is opened or the channel is
                        // called. string.Equals with a string argument compares ordinally, so a
                        // difference only in case still counts as a change.
                        if (_fieldDisplayText.Equals(value)) return;
    
                        // The transaction scope spans the locked retry loop. Commit is reached
                        // only after the lock is released, and an exception rethrown from the loop
                        // leaves the scope without reaching Commit.
                        using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                        {
                            int nRetryAttempt = 0;

                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            // Remote write first: if it throws, neither
                                            // RollbackManager nor the cached field is touched.
                                            this.GetChannel().set_DisplayText_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                    
                                            // The old text is recorded under the DisplayText
                                            // property id before the field is overwritten; Undo's
                                            // switch handles this id by writing the stored value
                                            // back into the field.
                                            RollbackManager.Set(_fieldDisplayText, ProxyTypes.PropertyId.CustomDataExtension_DisplayText, this);

                                            _fieldDisplayText = value;

                                            SessionInstance.IsServiceAlive = true;
                                            // break rather than return, so execution continues to
                                            // scope.Commit after the loop.
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:string DisplayText: Got exception!", Logger.LogLevel.Error, ex);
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
            /// Controls the drawing of the text in the drawing engine.
            /// </summary> 
            [System.ComponentModel.DefaultValue(DataContractBizTypes.CustomDataExtensionTextType.Undefined)]
            [ProxyArchAttributes.Documentation("Controls the drawing of the text in the drawing engine.")]
            [ProxyArchAttributes.Model(true)]
            [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)] 
            public DataContractBizTypes.CustomDataExtensionTextType DisplayTextType
            {
                get
                {
                    return _fieldDisplayTextType;
                }
                set  
                {
                    using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.CustomDataExtensionTextType DisplayTextType"))
                    {
                        // Enum equality compares the underlying values, so assigning the current
                        // type skips the transaction and the remote call.
                        if (_fieldDisplayTextType.Equals(value)) return;
    
                        // Transaction and lock follow the same order as in DisplayText: the scope
                        // is opened outside the lock and committed after the lock is released.
                        using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                        {
                            int nRetryAttempt = 0;

                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            // The enum crosses the channel as its integer value,
                                            // the same form the contract holds in
                                            // DisplayTextType_Int.
                                            this.GetChannel().set_DisplayTextType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                    
                                            // Undo later casts the stored object back to the enum
                                            // type for this property id.
                                            RollbackManager.Set(_fieldDisplayTextType, ProxyTypes.PropertyId.CustomDataExtension_DisplayTextType, this);

                                            _fieldDisplayTextType = value;

                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:ProxyBizTypes.CustomDataExtensionTextType DisplayTextType: Got exception!", Logger.LogLevel.Error, ex);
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
            /// The custom data itself. The data is in responsibility of the customer
            /// </summary> 
            [ProxyArchAttributes.RangeValue(1024)]
            [System.ComponentModel.DefaultValue("")]
            [ProxyArchAttributes.Documentation("The custom data itself. The data is in responsibility of the customer")]
            [ProxyArchAttributes.Model(true)]
            [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)] 
            public string Value
            {
                get
                {
                    return _fieldValue;
                }
                set  
                {
                    using (new Log4NetRuntimeContextScope("set_string Value"))
                    {
                        // Ordinal string comparison again; only a different string reaches the
                        // channel.
                        if (_fieldValue.Equals(value)) return;
    
                        using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                        {
                            int nRetryAttempt = 0;

                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            this.GetChannel().set_Value_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                    
                                            // Recorded under the Value property id, so an undo
                                            // restores _fieldValue and not one of the other string
                                            // fields.
                                            RollbackManager.Set(_fieldValue, ProxyTypes.PropertyId.CustomDataExtension_Value, this);

                                            _fieldValue = value;

                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:string Value: Got exception!", Logger.LogLevel.Error, ex);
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
            /// A checksum attribute that can be used to verify the data.
            /// </summary> 
            [System.ComponentModel.DefaultValue(0)]
            [ProxyArchAttributes.Documentation("A checksum attribute that can be used to verify the data.")]
            [ProxyArchAttributes.Model(true)]
            [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)] 
            public int Checksum
            {
                get
                {
                    return _fieldChecksum;
                }
                set  
                {
                    using (new Log4NetRuntimeContextScope("set_int Checksum"))
                    {
                        // Integer equality; assigning the current checksum does nothing.
                        if (_fieldChecksum.Equals(value)) return;
    
                        using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                        {
                            int nRetryAttempt = 0;

                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            // The channel receives the given checksum as is.
                                            // Nothing in this class computes it from DisplayText
                                            // or Value, so keeping it consistent with the data is
                                            // up to the caller.
                                            this.GetChannel().set_Checksum_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                    
                                            RollbackManager.Set(_fieldChecksum, ProxyTypes.PropertyId.CustomDataExtension_Checksum, this);

                                            _fieldChecksum = value;

                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:int Checksum: Got exception!", Logger.LogLevel.Error, ex);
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
            /// Quasi Update Key that is defining the result of the data area.
            /// </summary> 
            [ProxyArchAttributes.Model(false)]
            public string Key
            {
                // Key has no cached field: every read is a remote get_Key_Long call, so each read
                // costs a round trip and can wait on LockObject.
                get
                {
                    using (new Log4NetRuntimeContextScope("get_string Key"))
                    {
                        string newVal = null;
                        int nRetryAttempt = 0;

                        // Without a session no call is made and the getter returns null. Null is
                        // also returned if the retry loop reaches its limit before a call
                        // succeeds.
                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            newVal = this.GetChannel().get_Key_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:string Key: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                        }

                        return newVal;
                    }
                }
                // The setter does not compare with a current value and records no rollback entry.
                // Every assignment reaches the channel, and no local state changes, so there is
                // nothing here for Undo to restore.
                set  
                {
                    using (new Log4NetRuntimeContextScope("set_string Key"))
                    {
                        // A transaction is opened and committed around the write, as in the other
                        // setters.
                        using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                        {
                            int nRetryAttempt = 0;

                            lock (LockObject)
                            {
                                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                        {
                                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                        }
                                        else
                                        {
                                            this.GetChannel().set_Key_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                    

                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException communicationException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                    }
                                    catch (SocketException socketException)
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("CustomDataExtension:string Key: Got exception!", Logger.LogLevel.Error, ex);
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
            
            #region Methods from the ServerObject interface

            protected override void OnUpdatedAssociation()
            {
                // Tells the remote side that the association changed, sending _aid as an int
                // together with the parent and server object ids. It is one channel call in the
                // usual retry loop and changes no local field.
                using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension.OnUpdatedAssociation()");
                    }

                    int nRetryAttempt = 0;

                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);

                                    SessionInstance.IsServiceAlive = true;
                                    return;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CustomDataExtension.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
            }

            #endregion

            #region Underlying Methods with Interfaces and Proxy support
            /// <summary> 
            /// This finds the actual communication layer with which this object can call methods. 
            /// NB: if this is called from event handlers on other threads etc, then it cannot use 
            /// DefaultReply to determine which adapter to connect to. 
            /// </summary> 
            private CoreProxy.ICustomDataExtension GetChannel() 
            { 
                // The channel is looked up from the session on every call rather than stored in
                // this object. Each remote call therefore uses whatever channel the session
                // manager returns at that moment for this interface name and session.
                return ProxyArchObjects.SessionManager.GetChannel<CoreProxy.ICustomDataExtension>("ICustomDataExtension", SessionInstance);
            }
            
            object ProxyArchInterfaces.IProxy.GetProxy()
            { 
                // Returns the same channel object GetChannel uses, typed as object.
                return GetChannel();
            }
            
            /// <summary> 
            /// This method processes incoming create notifications. 
            /// </summary> 
            /// <param name="notificationCreate">Notification object</param>
            internal override void ProcessCreateNotification(DataContractNotify.NotificationCreateSubObject notificationCreate)
            {
                int nAID = notificationCreate.AID_Int;

                // Create notifications are passed straight to the custom hook; this class adds no
                // handling of its own.
                OnCustomProcessCreateNotification(notificationCreate);
            } 
            /// <summary> 
            /// Returns true if the input OID is one of the child objects that was deleted.
            /// </summary>
            internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
            {
                // This class keeps no child collections of its own, so the answer comes entirely
                // from the custom hook.
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
                
            /// <summary> 
            /// This method processes incoming update notifications. 
            /// </summary> 
            /// <param name="notificationUpdate">Notification Object</param> 
            internal override void ProcessUpdateNotification(DataContractNotify.NotificationUpdate notificationUpdate)
            {
                // Each packet names one property by id and carries a version and a new value.
                // Packets are applied in list order, so a later packet for the same property is
                // processed after an earlier one.
                foreach (DataContractNotify.NotificationUpdatePacket packet in notificationUpdate.Packets)
                {
                    int nVersion = packet.Version;
                    
                    switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                    {
                        case ProxyTypes.PropertyId.CustomDataExtension_DisplayText:
                            // SetVersionAndUpdate receives the field by ref, so it can replace the
                            // cached value directly, together with the packet's version for this
                            // property id. The cast from NewValue throws InvalidCastException if
                            // the packet holds another type.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.CustomDataExtension_DisplayText, nVersion, ref _fieldDisplayText,(string) packet.NewValue);
                            break;
                        case ProxyTypes.PropertyId.CustomDataExtension_DisplayTextType:
                            // NewValue is unboxed straight to the enum type rather than converted
                            // from an integer.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.CustomDataExtension_DisplayTextType, nVersion, ref _fieldDisplayTextType,(DataContractBizTypes.CustomDataExtensionTextType) packet.NewValue);
                            break;
                        case ProxyTypes.PropertyId.CustomDataExtension_Value:
                            SetVersionAndUpdate(ProxyTypes.PropertyId.CustomDataExtension_Value, nVersion, ref _fieldValue,(string) packet.NewValue);
                            break;
                        case ProxyTypes.PropertyId.CustomDataExtension_Checksum:
                            SetVersionAndUpdate(ProxyTypes.PropertyId.CustomDataExtension_Checksum, nVersion, ref _fieldChecksum,(int) packet.NewValue);
                            break;
                        default:
                            // Property ids other than the four above are passed to the custom hook
                            // instead of being dropped.
                            OnCustomProcessUpdateNotification(packet);
                            break;
                    } 
                } 
            }
                
            /// <summary> 
            /// Find the specified child object and return it. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">The OID of the object to return</param> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject FindObject(int nOid)
            {
                // Widening int to long is lossless, so this overload returns the same result as
                // the long version.
                return FindObject((long)nOid);
            }
                
            /// <summary> 
            /// Find the specified child object and return it. 
            /// </summary> 
            /// <param name="nOid">The OID of the object to return</param> 
            public override ProxyArchInterfaces.IObject FindObject(long nOid)
            {
                // Logging wrapper: InternalFindObject does the search. The finally block logs the
                // outcome even when the search throws; foundObject is then still null, so the
                // not-found message is written before the rethrown exception propagates.
                ProxyArchInterfaces.IObject foundObject = null;
    
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CustomDataExtension[{1}]:FindObject({0})", nOid, OID_Long);
                }
    
                try
                {
                    foundObject = InternalFindObject(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (null != foundObject)
                    {
                        Logger.DoLog("CustomDataExtension[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("CustomDataExtension[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return foundObject;
            }

            /// <summary> 
            /// Search for the specified object. This searches the cache and if not found there, connects to the Domain. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">OID of the object to search for</param> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
            {
                return FindObjectDeep((long)nOid);
            }
                
            /// <summary> 
            /// Search for the specified object. This searches the cache and if not found there, connects to the Domain. 
            /// </summary> 
            /// <param name="nOid">OID of the object to search for</param> 
            public override ProxyArchInterfaces.IObject FindObjectDeep(long nOid)
            {
                // Same wrapper shape as FindObject, around InternalFindObjectDeep, with a logging
                // context scope added.
                using (new Log4NetRuntimeContextScope("FindObjectDeep"))
                {
                    ProxyArchInterfaces.IObject foundObject = null;

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                    }

                    try
                    {
                        foundObject = InternalFindObjectDeep(nOid);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CustomDataExtension.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    finally
                    {
                        if (null != foundObject)
                        {
                            Logger.DoLog("CustomDataExtension[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                        }
                        else
                        {
                            Logger.DoLog("CustomDataExtension[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                        }
                    }

                    return foundObject;
                }
            }

            /// <summary> 
            /// Returns all the ChildObjects (of type ServerObject) at a specified heirarchy level 
            /// </summary> 
            public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
            {
                using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
                {
                    // Checked before any logging because the finally block below reads
                    // dictServerObjects.Count.
                    if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                    }

                    try
                    {
                        // The level is passed on as received; InternalGetChildServerObjects raises
                        // it before handing it to the hook.
                        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CustomDataExtension.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    finally
                    {
                        // Logs the dictionary's total count, which includes entries the caller
                        // added before this call and not only those added here.
                        Logger.DoLog("CustomDataExtension[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                    }
                }
            }
                
            /// <summary> 
            /// Gets all the children sub objects 
            /// </summary> 
            public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
            {
                // Rejected up front because InternalGetChildSubObjects adds to the list without
                // its own null check.
                if (childObjects == null) throw new ArgumentNullException("childObjects");

                try
                {
                    InternalGetChildSubObjects(childObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            /// <summary> 
            /// Find a server object 
            /// </summary> 
            /// <returns>The server object with the give oid or null if it is not found.</returns> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
            {
                return FindServerObject((long)nServerObjectId);
            }

            /// <summary>
            /// Find a server object
            /// </summary>
            /// <returns>The server object with the give oid or null if it is not found.</returns> 
            public override ProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
            {
                // Same wrapper as FindObject; the search itself adds no match for this object, see
                // InternalFindServerObject.
                ProxyArchInterfaces.IObject foundObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting CustomDataExtension[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
                }

                try
                {
                    foundObject = InternalFindServerObject(nServerObjectId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (null != foundObject)
                    {
                        Logger.DoLog("CustomDataExtension[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("CustomDataExtension[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                    }
                }

                return foundObject;
            }

            /// <summary> 
            /// Checks if the given object is referenced anywhere within this hierarchy. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">OID of object to check</param> 
            /// <returns>TRUE if referenced/contained 
            /// FALSE otherwise</returns> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override bool IsReferencedInHierarchy(int nOid)
            {
                return IsReferencedInHierarchy((long)nOid);
            }
                
            /// <summary> 
            /// Checks if the given object is referenced anywhere within this hierarchy. 
            /// </summary> 
            /// <param name="nOid">OID of object to check</param> 
            /// <returns>TRUE if referenced/contained 
            /// FALSE otherwise</returns> 
            public override bool IsReferencedInHierarchy(long nOid)
            {
                // Logging wrapper around InternalIsReferencedInHierarchy. The result is false if
                // the search threw, and the finally block logs it either way.
                using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
                {
                    bool bReferencedInHierarchy = false;

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                    }

                    try
                    {
                        bReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CustomDataExtension.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    finally
                    {
                        Logger.DoLog("CustomDataExtension[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferencedInHierarchy, OID_Long);
                    }

                    return bReferencedInHierarchy;
                }
            }
            #endregion

            #region IUndo Members

            void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
            {
                // Only the first entry of the operation, operation[0], is read.
                ProxyArchRollback.UndoProperty data = operation[0];

                ProxyTypes.PropertyId id = data.Id;
                object value = data.Value;

                // Known ids log the current and the original value, then write the stored value
                // straight into the cached field. Nothing is sent to the channel, so only the
                // proxy's local view is restored.
                switch (id)
                {
                case ProxyTypes.PropertyId.CustomDataExtension_DisplayText:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDisplayText + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    _fieldDisplayText = (string)value;
                    break;
                case ProxyTypes.PropertyId.CustomDataExtension_DisplayTextType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDisplayTextType.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The cast unboxes the stored value back into the enum.
                    _fieldDisplayTextType = (DataContractBizTypes.CustomDataExtensionTextType)value;
                    break;
                case ProxyTypes.PropertyId.CustomDataExtension_Value:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldValue + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    _fieldValue = (string)value;
                    break;
                case ProxyTypes.PropertyId.CustomDataExtension_Checksum:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldChecksum.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // Unboxing to int needs the stored value to be a boxed int; a null value
                    // throws here.
                    _fieldChecksum = (int)value;
                    break;

                default:
                    // Ids this class does not know are passed to the custom undo hook.
                    value = OnCustomUndo(id, value);
                    break;
                }
            }
            #endregion

            #region IObject Members
            /// <summary> 
            /// Find the specified child object and return it. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">The OID of the object to return</param> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
            {
                return InternalFindObject((long)nOid);
            }
                
            /// <summary> 
            /// Find the specified child object and return it. 
            /// </summary> 
            /// <param name="nOid">The OID of the object to return</param> 
            public override ProxyArchInterfaces.IObject InternalFindObject(long nOid)
            {
                try
                {
                    // A match on this object's own OID returns this without consulting the hook.
                    // Otherwise the hook decides, and its result, which may be null, is returned.
                    if (OID_Long == nOid)
                    {
                        return (ProxyArchInterfaces.IObject)this;
                    }
                    return OnInternalFindObject(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            /// <summary> 
            /// Search for the specified object. This searches the cache and if not found there, connects to the Domain. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">OID of the object to search for</param> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
            {
                return InternalFindObjectDeep((long)nOid);
            }
                
            /// <summary> 
            /// Search for the specified object. This searches the cache and if not found there, connects to the Domain. 
            /// </summary> 
            /// <param name="nOid">OID of the object to search for</param> 
            public override ProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
            {
                try
                {
                    // The deep search short-circuits on this object's own OID in the same way
                    // before delegating.
                    if (OID_Long == nOid)
                    {
                        return (ProxyArchInterfaces.IObject)this;
                    }
                    return OnInternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            /// <summary> 
            /// Find a server object 
            /// </summary> 
            /// <returns>The server object with the give oid or null if it is not found.</returns> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
            {
                return InternalFindServerObject((long)nServerObjectId);
            }
                
            /// <summary> 
            /// Find a server object 
            /// </summary> 
            /// <returns>The server object with the give oid or null if it is not found.</returns> 
            public override ProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
            {
                try
                {
                    // Unlike the other internal searches there is no comparison with OID_Long
                    // here; the hook alone produces the result.
                    return OnInternalFindServerObject(nServerObjectId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            /// <summary> 
            /// Returns all the ChildObjects (of type ServerObject) at a specified heirarchy level 
            /// </summary> 
            public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
            {
                try
                {
                    // The hierarchy level is raised by one for the children: if this method is
                    // called with 2, the hook receives 3. The increment changes only the local
                    // parameter, so the caller's variable stays the same.
                    nHierarchyLevel++;
                    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
                
            /// <summary> 
            /// Gets all the children sub objects 
            /// </summary> 
            public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
            { 
                try
                {
                    // This object is added before anything the hook adds, so it comes first in its
                    // part of the list. There is no duplicate check, so repeated calls add it
                    // again.
                    childObjects.Add((ProxyArchInterfaces.IObject)this);
                    OnInternalGetChildSubObjects(childObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
                
            /// <summary> 
            /// Checks if the given object is referenced anywhere within this hierarchy. This overload has been deprecated, please see the other overload of this method, which takes a long instead of an int.
            /// </summary> 
            /// <param name="nOid">OID of object to check</param> 
            /// <returns>TRUE if referenced/contained 
            /// FALSE otherwise</returns> 
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override bool InternalIsReferencedInHierarchy(int nOid)
            {
                return InternalIsReferencedInHierarchy((long)nOid);
            }
                
            /// <summary> 
            /// Checks if the given object is referenced anywhere within this hierarchy. 
            /// </summary> 
            /// <param name="nOid">OID of object to check</param> 
            /// <returns>TRUE if referenced/contained 
            /// FALSE otherwise</returns> 
            public override bool InternalIsReferencedInHierarchy(long nOid)
            {
                try
                {
                    // An OID equal to this object's own counts as referenced: checking OID_Long
                    // itself returns true without calling the hook.
                    if (OID_Long == nOid)
                    {
                        return true;
                    }

                    return OnInternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CustomDataExtension.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            #endregion

            #region Constructors with initial data
            
            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary> 
            /// <param name="strDisplayText">Value to specify for DisplayText property</param>
            /// <param name="objDisplayTextType">Value to specify for DisplayTextType property</param>
            /// <param name="strValue">Value to specify for Value property</param>
            /// <param name="nChecksum">Value to specify for Checksum property</param>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtension(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public CustomDataExtension(string strDisplayText , DataContractBizTypes.CustomDataExtensionTextType? objDisplayTextType , string strValue , int? nChecksum)
            {
                // Creates the remote object with initial property values in one channel call
                // instead of creating it empty and then setting properties one by one. A null
                // argument leaves that property as the new contract object holds it.
                using (new Log4NetRuntimeContextScope("CustomDataExtension"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.CustomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)");
                    }

                    // Unlike the plain constructors, creation here is wrapped in a
                    // TransactionScope that is committed after the loop.
                    using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempt = 0;

                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                    else
                                    {
                                        // A fresh contract is built on each attempt, so a retry
                                        // after a communication error sends the same values again.
                                        var objCustomDataExtensionData = new CoreContracts.CustomDataExtension();
                                        // Only non-null arguments are copied. For example,
                                        // ("Label", null, null, 7) sets DisplayText and Checksum
                                        // and leaves DisplayTextType_Int and Value untouched.
                                        if (strDisplayText != null)
                                        {
                                            objCustomDataExtensionData.DisplayText = strDisplayText;
                                        }
                                        if (objDisplayTextType != null)
                                        {
                                            // The nullable enum is sent as the integer value of
                                            // its content.
                                            objCustomDataExtensionData.DisplayTextType_Int = (int)objDisplayTextType.Value;
                                        }
                                        if (strValue != null)
                                        {
                                            objCustomDataExtensionData.Value = strValue;
                                        }
                                        if (nChecksum != null)
                                        {
                                            objCustomDataExtensionData.Checksum = nChecksum.Value;
                                        }

                                        // LoadData loads the server's reply, not the local
                                        // contract, so the fields hold whatever the server returns
                                        // for the new object.
                                        this.LoadData(this.GetChannel().CreateWithInitialData(objCustomDataExtensionData));

                                        SessionInstance.IsServiceAlive = true;
                                        // break leads to scope.Commit below the loop.
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExtensionTextType? objDisplayTextType,string strValue,int? nChecksum): Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }                    
                }
            }

            /// <summary> 
            /// Creates a new instance of CustomDataExtension 
            /// </summary> 
            /// <param name="strDisplayText">Value to specify for DisplayText property</param>
            /// <param name="objDisplayTextType">Value to specify for DisplayTextType property</param>
            /// <param name="strValue">Value to specify for Value property</param>
            /// <param name="nChecksum">Value to specify for Checksum property</param>
            public CustomDataExtension(string strDisplayText , DataContractBizTypes.CustomDataExtensionTextType? objDisplayTextType , string strValue , int? nChecksum, ProxyArch.Objects.Session session) : base(session)
            {
                // Session-bound form of the initial-data constructor: base(session) fixes the
                // session before the scope, the channel and the retry limit are read from it.
                using (new Log4NetRuntimeContextScope("CustomDataExtension"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.CustomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)");
                    }

                    using (ProxyArchObjects.TransactionScope scope = new ProxyArchObjects.TransactionScope(SessionInstance))
                    {
                        int nRetryAttempt = 0;

                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                    else
                                    {
                                        // The contract is built the same way as in the obsolete
                                        // overload; each argument maps to one of the four contract
                                        // members.
                                        var objCustomDataExtensionData = new CoreContracts.CustomDataExtension();
                                        if (strDisplayText != null)
                                        {
                                            objCustomDataExtensionData.DisplayText = strDisplayText;
                                        }
                                        if (objDisplayTextType != null)
                                        {
                                            objCustomDataExtensionData.DisplayTextType_Int = (int)objDisplayTextType.Value;
                                        }
                                        if (strValue != null)
                                        {
                                            objCustomDataExtensionData.Value = strValue;
                                        }
                                        if (nChecksum != null)
                                        {
                                            objCustomDataExtensionData.Checksum = nChecksum.Value;
                                        }

                                        this.LoadData(this.GetChannel().CreateWithInitialData(objCustomDataExtensionData));

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExtensionTextType? objDisplayTextType,string strValue,int? nChecksum, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }                    
                }
            }
            #endregion
        }
    }
    #endregion
}
