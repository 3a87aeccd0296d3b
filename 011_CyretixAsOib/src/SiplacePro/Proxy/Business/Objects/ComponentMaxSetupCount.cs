/*
 * Client-side proxy for a component's maximum setup count record. It keeps a local copy of two
 * values, a setup count limit and an ignore flag, and mirrors writes to them through a server
 * channel obtained per session. Constructors either ask the server to create the record, adopt
 * data already delivered with a parent, or build the object from a create notification; the
 * internal ones also register it under its parent. Property setters call the server first, then
 * record the old value with RollbackManager so IUndo.Undo can restore it, while update
 * notifications overwrite the fields through versioned updates. Server calls share one retry loop
 * driven by the session's alive state and retry limit, and lookup methods check this object before
 * deferring to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common.Types.Association;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common.Types.CustomExceptions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common.Types.CustomExceptions.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common.Types.CustomExceptions.PackageExceptions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common.Types.CustomExceptions.ServiceExceptions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Containers;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ComponentMaxSetupCountData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount;
    using ArchInterface=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyInterfaces=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    
    // Component and its maximum setup count
    /// <summary>Component Maximum Setup Count
    /// </summary>
    [Serializable()]
    public sealed class ComponentMaxSetupCount : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Starts at 10, matching the DefaultValue attribute on MaxSetupCount; an object built only
        /// from a parent and association id keeps this value until an update notification or the
        /// setter changes it.
        /// </summary>
        private int _fieldMaxSetupCount=10;
        /// <summary>
        /// Starts false, matching the DefaultValue attribute on Ignore.
        /// </summary>
        private bool _fieldIgnore=false;
        /// <summary>
        /// Runs after binary deserialization: rebinds the object to the session set aside for
        /// deserialization, registers resource objects in that session's static non-server cache
        /// under their OID, and then restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The null check covers a missing deserialization session; non-resource objects are
            // not put in the cache here.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }SetParentsAfterDeserialization();
            
        }

        /// <summary>Creates a new ComponentMaxSetupCount using the default Session
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentMaxSetupCount(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentMaxSetupCount() : 
                base() {
            
            // The guard skips the logging call entirely unless debug output is enabled.
            if (Logger.IsDebugEnabled) {Logger.DoLog("Starting ComponentMaxSetupCount()");}
            
            
            // Retry loop shared by every server call in this class: while the service is marked
            // down and the session is not initializing, ForceCheckAlive is called with the counter
            // by reference; otherwise the call is made and the loop leaves at once. Communication
            // and socket failures go to HandleCommunicationError, also with the counter by
            // reference; the loop ends only by return or break, or once nRetries reaches
            // MaxNumberOfRetryAttempts.
            int nRetries = 0;
            while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // Both conditions must hold to skip the call: while the session is
                    // initializing, the server is called even if it is not yet known to be alive.
                    if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                    } else {
                        // Create asks the server for a new record; LoadData then copies the
                        // returned OID and values into this proxy.
                        LoadData(GetChannel().Create());
                        // A completed call marks the service alive, so later calls skip the
                        // liveness check.
                        SessionInstance.IsServiceAlive = true;
                        return; // exit out, do not attempt to retry any more
                    }
                } catch (CommunicationException cex) {
                    // Handled without rethrowing, so the loop goes round again unless the counter
                    // has reached the limit.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                }				
                catch (System.Exception ex) {
                    // Any other exception is not retried: it is logged as an error and rethrown,
                    // ending construction. This catch has to follow the two specific ones, since
                    // C# rejects a general catch placed before them.
                    Logger.DoLog("ComponentMaxSetupCount(): Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
        }

		/// <summary>Creates a new ComponentMaxSetupCount using the specified Session
		/// </summary>
		public ComponentMaxSetupCount(ProxyArch.Session session) : 
				base(session) {
            
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount()"); }
            
            
            // Same retry loop as the parameterless constructor, but every call goes through the
            // session passed in.
            int nRetries = 0;
            while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                    } else {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return; // exit out, do not attempt to retry any more
                    }
                } catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                }
                catch (System.Exception ex) {
                    Logger.DoLog("ComponentMaxSetupCount(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
        }
    
        /// <summary>
        /// Wraps data already fetched along with a parent, with no server call. The parent is set
        /// first, then the data is loaded, then the object is entered in the parent's sub-object
        /// cache; this is the only internal constructor that passes true as SetParent's second
        /// argument.
        /// </summary>
        internal ComponentMaxSetupCount(
				ComponentMaxSetupCountData data, 
				ArchInterface.IObject parent, 
                ProxyArch.Session session) : 
                base(session) {

            SetParent(parent, true, true);

            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }
    
        /// <summary>
        /// Same steps as the previous constructor, plus the association id; _aid is assigned after
        /// LoadData, so it is already set when the object joins the parent's cache.
        /// </summary>
        internal ComponentMaxSetupCount(
				ComponentMaxSetupCountData data, 
				ArchInterface.IObject parent, 
				ProxyTypes.AssociationId aid, 
                ProxyArch.Session session) : 
                base(session) {

            SetParent(parent, false, true);

            LoadData(data);
            _aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Built from a server create notification: the base constructor receives the notification,
        /// and the object type is set explicitly because LoadData is not called on this path.
        /// </summary>
        internal ComponentMaxSetupCount(
                ArchInterface.IObject parent, 
                NotificationCreateSubObject notificationCreate, 
                ProxyArch.Session session) : 
                base(session, notificationCreate) {
            
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);

            // A create notification may arrive without an update; the fields then keep their
            // defaults of 10 and false.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Marked loaded here because LoadData, which would otherwise do it, is not called.
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds an empty placeholder under a parent for an association: no data and no server
        /// call, the fields stay at 10 and false, and the object counts as loaded at once.
        /// </summary>
        internal ComponentMaxSetupCount(
                ArchInterface.IObject parent, 
				ProxyTypes.AssociationId aid, 
                ProxyArch.Session session) : 
                base(session) {

            SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);

            _aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary> This method is used internally for loading data 
        ///           during deserialization. It is commonly used 
        ///           when a property of type BusinessObject is 
        ///           populated with a non-server object.
        /// </summary>
        /// <param name="data"> The data of the object to be loaded.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // Data of another type makes the cast yield null, and the call then does nothing.
            ComponentMaxSetupCountData componentMaxSetupCountData = data as ComponentMaxSetupCountData;
            if (componentMaxSetupCountData != null) {
                LoadData(componentMaxSetupCountData);
            }
        }

        /// <summary>
        /// Copies server data into the proxy under LockObject. A resource object that is already
        /// loaded is left untouched. IsLoaded stays false for the whole load and becomes true only
        /// after OnLoadDataComplete returns, so it remains false if any step throws.
        /// </summary>
        internal void LoadData(ComponentMaxSetupCountData data) {
            lock (LockObject) {
                // Non-resource objects are loaded again on every call, which is what lets Reload
                // refresh them.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
			
                Logger.DoLog("Loading ComponentMaxSetupCount with OID: {0}",data.OID);
                IsLoaded=false;

                // Negative OIDs are looked up in the session's MapOids, and a mapped id replaces
                // the value in both the data and this object. Example: data.OID -4 with
                // MapOids[-4] = 17 makes SetOid receive 17, while -4 with no entry is kept as it
                // is.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                // The base class loads its share of the data after the OID has been settled.
                base.LoadData(data);

                // Every loaded object is registered as newly created; only resource objects also
                // go into the static non-server cache under the same OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldMaxSetupCount = data.MaxSetupCount;
                _fieldIgnore = data.Ignore;
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);
                // The completion hook runs after both fields are copied and before the object
                // counts as loaded.
                OnLoadDataComplete(data);
                IsLoaded=true;
            }
        }

        /// <summary>Reverts the attributes of the object back to the persisted state on server side.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount.Reload()"); }
            
            
            int nRetries = 0;
            // Same retry loop; a completed reload returns at once.
            while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                    } else {
                        // Fetches the persisted record by OID, parent id and server object id and
                        // loads it; because LoadData returns early for loaded resource objects,
                        // those objects keep their current values.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount data = GetChannel().Reload(this.OID,this.ParentId,this.ServerObjectId);
                        LoadData(data);
                        
                        SessionInstance.IsServiceAlive = true;
                        return; // exit out, do not attempt to retry any more
                    }
                } catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                }				
                catch (System.Exception ex) {
                    Logger.DoLog("ComponentMaxSetupCount.Reload(): Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
        }

        /// <summary>The maximum count of a component that the optimizer is allowed to setup during a run of the setup optimization (Component Splitting)
        /// </summary>
		[DefaultValueAttribute(10)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The maximum count of a component that the optimizer is allowed to setup during a run of the setup optimization (Component Splitting)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxSetupCount 
        {
            get 
            {
                return _fieldMaxSetupCount;
            }
            set 
            {
                // An unchanged value returns before any transaction or server call, so no rollback
                // entry is written.
                if(_fieldMaxSetupCount.Equals(value))
                {
                    return;
                }
                
                // The server write and the rollback record both happen inside one
                // TransactionScope, which is committed after the retry loop ends.
                using(TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) 
                    {
                        try 
                        {
                            if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) 
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            } 
                            else 
                            {
                                // The server is updated before the local field, so if this call
                                // throws, _fieldMaxSetupCount and the rollback log stay as they
                                // were.
                                GetChannel().set_MaxSetupCount(this.OID,this.ParentId,this.ServerObjectId,value);
                                

                                // The old value is recorded before the field is overwritten,
                                // because it is the value IUndo.Undo restores. Example: changing
                                // 10 to 4 records 10.
                                RollbackManager.Set(_fieldMaxSetupCount, ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount, this);
                                _fieldMaxSetupCount=value;
                                
                                SessionInstance.IsServiceAlive = true;
                                // break rather than return, so the transaction below still gets
                                // committed.
                                break;
                            }
                        } catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                        }
                        catch (SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                        }				
                        catch (System.Exception ex) {
                            Logger.DoLog("ComponentMaxSetupCount:int MaxSetupCount: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                
            }
        }

        /// <summary>Parameterizes the optimizer to ignore the value of MaxSetupCount.
        /// </summary>
		[DefaultValueAttribute(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Parameterizes the optimizer to ignore the value of MaxSetupCount.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Ignore 
        {
            get 
            {
                return _fieldIgnore;
            }
            set 
            {
                // Setting the current flag again does nothing.
                if(_fieldIgnore.Equals(value))
                {
                    return;
                }
                
                using(TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) 
                    {
                        try 
                        {
                            if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) 
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            } 
                            else 
                            {
                                // Same order as MaxSetupCount: server first, then a rollback entry
                                // holding the old flag, then the field.
                                GetChannel().set_Ignore(this.OID,this.ParentId,this.ServerObjectId,value);
                                

                                RollbackManager.Set(_fieldIgnore, ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore, this);
                                _fieldIgnore=value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                        }
                        catch (SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                        }				
                        catch (System.Exception ex) {
                            Logger.DoLog("ComponentMaxSetupCount:bool Ignore: Got exception!",Logger.LogLevel.Error,ex);
                            throw;
                        }
                    }
                    // Reached after break or when the retry limit ends the loop; an exception
                    // skips it, and the scope is disposed without a commit.
                    transaction.Commit();
                }
                
            }
        }

        /// <summary>
        /// Reports the current association id to the server as an int, using the same retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount.OnUpdatedAssociation()"); }
            
            
            int nRetries = 0;
            while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                    } else {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return; // exit out, do not attempt to retry any more
                    }
                } catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                }				
                catch (System.Exception ex) {
                    Logger.DoLog("ComponentMaxSetupCount.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Obtains this session's service channel from SessionManager, keyed by the interface name;
        /// every server call fetches it anew through this method.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentMaxSetupCount GetChannel() {
            return (IComponentMaxSetupCount)SessionManager.GetChannel<IComponentMaxSetupCount>("IComponentMaxSetupCount", SessionInstance);

        }
        /// <summary>
        /// Exposes the same channel through IProxy.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// No association ids are handled here: the switch has only a default, so every create
        /// notification goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            switch(aid) {
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Sub-object deletion is left entirely to the custom hook, and its result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of a server update in order. Known property ids go to
        /// SetVersionAndUpdate with the packet version and a ref to the matching field; any other
        /// id goes to OnCustomProcessUpdateNotification. The casts unbox NewValue, so a value of
        /// any other boxed type throws InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;  // Version number for this property update
                ProxyTypes.PropertyId propId = (ProxyTypes.PropertyId)packet.PropertyId_Int; 

				switch (propId) { 
					case ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount:
						// Writes straight to the field, so unlike the setter it makes no server
						// call and adds no rollback entry.
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount, version, ref _fieldMaxSetupCount, ((int)(packet.NewValue)));
	                    break;
					case ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore:
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore, version, ref _fieldIgnore, ((bool)(packet.NewValue)));
	                    break;
	                    default:
	                        OnCustomProcessUpdateNotification(packet);
	                        break;
	            }
        }
		}

		/// <summary>
		/// Logs and returns the InternalFindObject result. The finally block also runs on an
		/// exception, while result is still null, so a failure is logged as not found before the
		/// rethrow.
		/// </summary>
		public override ArchInterface.IObject FindObject(int nOid) {
		    ArchInterface.IObject result = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindObject({0})",nOid, OID); }                
	
			try {
                result = InternalFindObject(nOid);
                    
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            } finally {
			    if (result != null) { 
			        Logger.DoLog("ComponentMaxSetupCount[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
			    } else {
			        Logger.DoLog("ComponentMaxSetupCount[{1}].FindObject({0}) did not find Object", nOid, OID);
			    }
			}

			return result;
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override ArchInterface.IObject FindObjectDeep( int nOid) {
		    ArchInterface.IObject result = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindObjectDeep({0})",nOid, OID); }                
	
			try {
                result = InternalFindObjectDeep(nOid);
                    
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            } finally {
			    if (result != null) { 
			        Logger.DoLog("ComponentMaxSetupCount[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
			    } else {
			        Logger.DoLog("ComponentMaxSetupCount[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			    }
			}

			return result;
		}

        /// <summary>
        /// Validates the dictionary, then fills it through InternalGetChildServerObjects; the count
        /// logged in finally is the dictionary's total, including any entries present before the
        /// call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) { 

			if (dictServerObjects == null) { 
				throw new ArgumentNullException("dictServerObjects"); 
			} 

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); }

			try {
	            
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            } finally {
                Logger.DoLog("ComponentMaxSetupCount[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then appends this object and its sub-objects through
        /// InternalGetChildSubObjects; unlike the other wrappers, it writes no debug log.
        /// </summary>
        public override void GetChildSubObjects(List<ArchInterface.IObject> childObjects) { 
			if (childObjects == null) { 
				throw new ArgumentNullException("childObjects"); 
			} 
            
			try {
            	InternalGetChildSubObjects(childObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
		/// FindObject.
		/// </summary>
		public override ArchInterface.IObject FindServerObject(int nServerObjectId) {
		    ArchInterface.IObject result = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindServerObject({0})", nServerObjectId, OID); }
	
			try {
                result = InternalFindServerObject(nServerObjectId);
                    
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.FindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            } finally {
			    if (result != null) { 
			        Logger.DoLog("ComponentMaxSetupCount[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
			    } else {
			        Logger.DoLog("ComponentMaxSetupCount[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			    }
			}

			return result;
		}

        /// <summary>
        /// Logs the answer in finally; if an exception escapes, it logs false before the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) { 
			bool bIsReferenced = false; 

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:IsReferencedInHierarchy({0})", nOid, OID); }
	
			try {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                    
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            } finally {
			    Logger.DoLog("ComponentMaxSetupCount[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }

			return bIsReferenced; 
        }

		/// <summary>
		/// Reverts one property from an undo operation, reading only its first entry. For each
		/// known property id the field is set back to the recorded value, so a MaxSetupCount
		/// changed from 10 to 4 returns to 10; other ids go to OnCustomUndo. No server call is made
		/// here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation) { 

            UndoProperty undo = operation[0];
            ProxyTypes.PropertyId propertyId = undo.Id;
            object origValue = undo.Value;

			switch(propertyId) {
                case ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxSetupCount + "] Orig Value = [" + origValue + "].", "Undo");
					object tempMaxSetupCount = _fieldMaxSetupCount;
					// Unboxing cast: the recorded value has to be a boxed int, or this throws.
					_fieldMaxSetupCount = (int)origValue;
					origValue = tempMaxSetupCount;
					break;
                case ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIgnore + "] Orig Value = [" + origValue + "].", "Undo");
					object tempIgnore = _fieldIgnore;
					// Likewise the recorded value has to be a boxed bool.
					_fieldIgnore = (bool)origValue;
					origValue = tempIgnore;
					break;
				default:
					origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        
        /// <summary>
        /// Matches this object's own OID first and only otherwise asks the hook, whose null result
        /// means not found.
        /// </summary>
        public override ArchInterface.IObject InternalFindObject(int nOid) {
            try {
            // check to see if this object's oid is equal to the one we are looking for
				if (OID == nOid) {
					return this;
				}
				
				ArchInterface.IObject result = null;
				
				result = OnInternalFindObject(nOid);
				return result;

            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            
        }

        /// <summary>
        /// Same check as InternalFindObject, but it delegates to the deep-search hook.
        /// </summary>
        public override ArchInterface.IObject InternalFindObjectDeep(int nOid) {
            try {
				ArchInterface.IObject result = null;
            // check to see if this object's oid is equal to the one we are looking for
                if (OID == nOid) {
                    return this;
                }
				result = OnInternalFindObjectDeep(nOid);
				return result;
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID lookups, this compares no id of its own and relies entirely on the hook.
        /// </summary>
        public override ArchInterface.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                ArchInterface.IObject result = null;
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            
            try {
                // The level is raised by one for the hook; since the int is passed by value, the
                // caller's level is unchanged. Example: a call with level 2 reaches the hook as 3.
                nHierarchyLevel++;
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ArchInterface.IObject> childObjects) {
            
            try {
                // This object is added before its sub-objects, so it comes ahead of them in the
                // list.
                childObjects.Add(this);
                
                OnInternalGetChildSubObjects(childObjects);
                
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // check to see if this object's oid is equal to the one we are looking for
                if (OID == nOid) {
                    return true;
                }
                
                return OnInternalIsReferencedInHierarchy(nOid);
                
            } catch (System.Exception ex) {
                Logger.DoLog("ComponentMaxSetupCount.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
        }

        /// <summary>Creates a new ComponentMaxSetupCount using the default Session
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentMaxSetupCount(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentMaxSetupCount(int? nMaxSetupCount, bool? bIgnore) : 
                base() {
            
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount(nMaxSetupCount,bIgnore)"); }
            
            
            // Creates the record on the server with initial values, inside a transaction that is
            // committed after the loop.
            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                int nRetries = 0;
                while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        } else {
                            // A fresh data object is built on each attempt, so a retry sends the
                            // same values again.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount();
                            // A null argument leaves that property as the new data object has it.
                            // Example: (5, null) sends MaxSetupCount 5 and does not set Ignore.
                            if (nMaxSetupCount != null) {
                                data.MaxSetupCount = (int)nMaxSetupCount;
                            }
                            if (bIgnore != null) {
                                data.Ignore = (bool)bIgnore;
                            }
                            // The server's reply, not the request, is loaded, so the OID the
                            // server returns is the one the proxy uses.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException cex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                    }
                    catch (SocketException sex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Logger.DoLog("ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Same as the previous constructor, but bound to the given session instead of the default
        /// one.
        /// </summary>
        public ComponentMaxSetupCount(int? nMaxSetupCount, bool? bIgnore, ProxyArch.Session session) : 
                base(session) {
            
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ComponentMaxSetupCount(nMaxSetupCount,bIgnore)"); }
            
            
            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                int nRetries = 0;
                while (nRetries < (int)SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        } else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount();
                            if (nMaxSetupCount != null) {
                                data.MaxSetupCount = (int)nMaxSetupCount;
                            }
                            if (bIgnore != null) {
                                data.Ignore = (bool)bIgnore;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException cex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
                    }
                    catch (SocketException sex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Logger.DoLog("ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                // Commit follows the loop; if an exception escapes, the scope is disposed without
                // it.
                transaction.Commit();
            }
        }


    }
}
