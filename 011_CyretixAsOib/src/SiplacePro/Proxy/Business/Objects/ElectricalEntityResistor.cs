/*
 * Client-side proxy for a resistor entity that owns one composite sub-object, the Resistance value
 * with tolerances, and keeps it in step with a remote service channel. Instances are created in
 * two ways: the public constructors ask the service to create one, and the internal constructors
 * build one from a parent plus data, a create notification or an association id. Server data from
 * creation, reload or a parent goes through LoadData, which resolves temporary negative OIDs,
 * registers the object in the session cache and either reuses or replaces the Resistance child.
 * Remote calls share one retry loop driven by the session's alive flag and a retry counter that
 * ReliableChannelHelper advances. Server notifications create, update or delete the Resistance
 * child, and the Find, GetChild and IsReferenced methods check this object, then the child, then
 * the On... hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// Serializable, and implements IDeserializationCallback so that a deserialized instance can
    /// attach itself to a session and rebuild its parent links.
    /// </summary>
    [Serializable()]
    public sealed class ElectricalEntityResistor : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        #region Fields
        /// <summary>
        /// The only sub-object held here. It is null when the server data carries no resistance or
        /// after a delete notification removes it; LoadData and notifications replace it, and
        /// Resistance exposes it read-only.
        /// </summary>
        private ScaledValueWithTolerances _fieldResistance;
        #endregion // Fields
        
        #region Constructor
        /// <summary>
        /// Uses the session already held by the base rather than one passed in. Each loop pass
        /// either forces an alive check or, when the service is alive or the session is still
        /// initializing, asks the channel to create the object and loads the returned data.
        /// Communication and socket errors go to the retry helper. Once retryCount reaches
        /// MaxNumberOfRetryAttempts the loop ends and the constructor returns with no data loaded.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityResistor(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityResistor() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ElectricalEntityResistor()");
			}
			// retryCount only changes through the ref parameter of the helper calls; the loop body
			// never increments it itself.
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {	
					// During session initialization the create call is tried even though the
					// service is not yet marked alive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					} else {
						LoadData(GetChannel().Create());
						// Marking the service alive after a successful call lets later calls skip
						// the alive check.
						SessionInstance.IsServiceAlive = true;
					    return;
				    }
				}
				catch(CommunicationException ce) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
				}
				catch(SocketException se) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
			    catch (Exception ex) {
			        Logger.DoLog("ElectricalEntityResistor(): Got exception!", Logger.LogLevel.Error, ex);
            		throw;
			    }
			}
        }

        /// <summary>
        /// Same create-and-retry loop as the parameterless constructor, but the given session is
        /// passed to the base first, so SessionInstance refers to it throughout.
        /// </summary>
        public ElectricalEntityResistor(Session session) : base(session) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ElectricalEntityResistor(ProxyArch.Session session)");
			}
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {	
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					} else {
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
					    return;
				    }
				}
				catch(CommunicationException ce) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
				}
				catch(SocketException se) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
			    catch (Exception ex) {
			        Logger.DoLog("ElectricalEntityResistor(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            		throw;
			    }
			}
            
        }

        /// <summary>
        /// Builds the proxy from data a parent already holds, with no remote call. The parent is
        /// attached before LoadData, so loading and cache registration both run with the parent in
        /// place.
        /// </summary>
        internal ElectricalEntityResistor(Contracts.Data.Business.Objects.ElectricalEntityResistor data,    IObject parent,   Session session) : base(session)  {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the data constructor, but it also stores the association id that
        /// OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal ElectricalEntityResistor(Contracts.Data.Business.Objects.ElectricalEntityResistor     data, IObject parent, AssociationId aid, Session session) : base(session)  {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Built from a create notification, without LoadData. The object type is set by hand, any
        /// embedded update is applied through ProcessUpdateNotification, and only then is the
        /// object marked loaded.
        /// </summary>
        internal ElectricalEntityResistor(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityResistor);
            if(notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty placeholder that knows only its parent and association id. Resistance
        /// stays null until a load or notification fills it.
        /// </summary>
        internal ElectricalEntityResistor(IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityResistor);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Takes the session from Session.InitializingSessionForDeserialization. Resource objects
        /// are put back into the static cache under their OID before the parent links are rebuilt.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion // Constructor
        
        #region InternalLoad/Save
        /// <summary>
        /// Accepts base-typed data. Data of any other concrete type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var objectData = data as Contracts.Data.Business.Objects.ElectricalEntityResistor;
            if (objectData != null) {
                LoadData(objectData);
            }
        }

        // Resharper disable MemberCanBeMadeStatic.Global   
        internal void LoadData(Contracts.Data.Business.Objects.ElectricalEntityResistor data) {
            // The whole load runs under LockObject, so a concurrent load or notification on the
            // same object cannot see a half-applied state.
            lock (LockObject) {
                Logger.DoLog("Loading ElectricalEntityResistor with OID: {0}", data.OID);
                // A resource object that is already loaded is never reloaded, so Reload has no
                // effect on one.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false until the end. If an exception is thrown midway, the object
                // remains marked not loaded.
                IsLoaded = false;
                // A negative OID is a temporary id. If MapOids knows it, the data object itself is
                // rewritten before SetOid: for example, -5 mapped to 1200 makes both data.OID and
                // this OID 1200. An unmapped negative id is kept as it is.
                if( data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
				}
                SetOid(data.OID);
                base.LoadData(data);

                // Registered under the resolved OID, so cache lookups use the mapped id rather
                // than the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				if (data.Resistance != null) {
					// The existing child is reloaded in place only when both its OID and its
					// object type match the incoming data. Otherwise the helper gets or creates a
					// child linked through the Resistance association id, and the old instance is
					// dropped.
					if (_fieldResistance != null && _fieldResistance.OID == data.Resistance.OID && (int)_fieldResistance.ObjectType == data.Resistance.ObjectType_Int) {
						_fieldResistance.LoadData(data.Resistance);
					} else {
						_fieldResistance = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.Resistance, this, AssociationId.ElectricalEntityResistor_m_spResistance, false);
					}
				} else {
				    // A null resistance in the data clears the child.
				    _fieldResistance = null;
				}

                // Resource objects are also kept in the static non-server cache, next to the
                // newly-created registration above.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.ElectricalEntityResistor);
                // The completion hook runs before IsLoaded becomes true, so it sees the object
                // still marked as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        // Resharper restore MemberCanBeMadeStatic.Global

        public override void Reload() {
			// Fetches fresh data by OID, parent id and server object id inside the same retry loop
			// as the constructors, and loads it through LoadData.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ElectricalEntityResistor.Reload()");
			}
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {	
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					} else {
						var ret = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(ret);
						SessionInstance.IsServiceAlive = true;
					    return;
				    }
				}
				catch(CommunicationException ce) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
				}
				catch(SocketException se) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
			    catch (Exception ex) {
			        Logger.DoLog("ElectricalEntityResistor.Reload(): Got exception!", Logger.LogLevel.Error, ex);
            		throw;
			    }
			}
        }
        
        #endregion // InternalLoad/Save
        
        #region Properties
        /// <summary>
        /// Read-only. The attributes give model metadata, a composite stereotype, an allowed range
        /// of 0 to 1000000000 and expandable display in property grids.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Composite), RangeValue(0, 1000000000), Documentation("ScaledValue with tolerances of the resistance."), TypeConverter(typeof(ExpandableObjectConverter))]
		public ScaledValueWithTolerances Resistance {
			get { return _fieldResistance; }
		}

        #endregion // Properties
        
        #region Map Methods
        /// <summary>
        /// Reports to the service that this object's association changed. It sends the server
        /// object id in both the first and third argument positions and the stored association id
        /// as an int, using the shared retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting ElectricalEntityResistor.OnUpdatedAssociation()");
			}
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {	
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					} else {
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
					    return;
				    }
				}
				catch(CommunicationException ce) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
				}
				catch(SocketException se) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
			    catch (Exception ex) {
			        Logger.DoLog("ElectricalEntityResistor.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
            		throw;
			    }
			}
        }
        #endregion // Map Methods

        #region Notification Methods
        
        /// <summary>
        /// Fetches the typed channel from SessionManager by its contract name for the current
        /// session on every call. It is not cached in a field.
        /// </summary>
        private Contracts.Service.Business.Objects.IElectricalEntityResistor GetChannel() {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IElectricalEntityResistor>("IElectricalEntityResistor", SessionInstance);
        }
        object IProxy.GetProxy() {
            return GetChannel();
        }
        /// <summary>
        /// Only the Resistance association is handled here. A child is created only when none
        /// exists or the existing one has OID 0, so a repeated notification does not replace a real
        /// child. Any other association id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            var propertyId = (AssociationId)notificationCreate.AID_Int;
            switch (propertyId) {
                case AssociationId.ElectricalEntityResistor_m_spResistance:                   
                    if (_fieldResistance == null || _fieldResistance.OID == 0) {
                        _fieldResistance = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }            
        }
        /// <summary>
        /// Returns true only when the deleted OID is the Resistance child. The child is removed
        /// from the named server parent when there is one, then the field is cleared. Otherwise the
        /// custom hook decides.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid) {
            if(_fieldResistance != null) {
                if(_fieldResistance.OID == nDeleteSubObjectOid) {
                    if (ServerParentNamed != null) {
                        ServerParentNamed.RemoveSubObject(_fieldResistance);
                    }
                    _fieldResistance = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Each packet carries its own version. For Resistance, the version, the field reference
        /// and the value cast to ScaledValueWithTolerances go to SetVersionAndUpdate. Unknown
        /// property ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
				int newVersion = packet.Version;
                var propertyId = (PropertyId)packet.PropertyId_Int;
                switch (propertyId) {
                    case PropertyId.ElectricalEntityResistor_Resistance:
                        SetVersionAndUpdate<ScaledValueWithTolerances>(PropertyId.ElectricalEntityResistor_Resistance, newVersion, ref _fieldResistance, (ScaledValueWithTolerances)packet.NewValue);
					 break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }                
            }
        }
        #endregion // Notification Methods
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block also runs when an exception is
        /// thrown, and then logs "did not find" because objReturn is still null.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject objReturn = null;
            if(Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindObject({0})", nOid, OID);
            }
		    try {
		        objReturn = InternalFindObject(nOid);
            }
		    catch(Exception ex) {
		        Logger.DoLog("ElectricalEntityResistor.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		    finally {
		        if(objReturn != null) {
                    Logger.DoLog("ElectricalEntityResistor[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID);
                }
    		    else {
                    Logger.DoLog("ElectricalEntityResistor[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
		    }
            return objReturn;
        }
        /// <summary>
        /// Same logging wrapper as FindObject, around the deep search.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject objReturn = null;
            if(Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindObjectDeep({0})", nOid, OID);
            }
		    try {
		        objReturn = InternalFindObjectDeep(nOid);
            }
		    catch(Exception ex) {
		        Logger.DoLog("ElectricalEntityResistor.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		    finally {
		        if(objReturn != null) {
                    Logger.DoLog("ElectricalEntityResistor[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, OID);
                }
    		    else {
                    Logger.DoLog("ElectricalEntityResistor[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
		    }
            return objReturn;
        }
        /// <summary>
        /// A null dictionary is rejected before anything is logged. The finally block logs how many
        /// entries the dictionary holds, including any that were there before the call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
            if(dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if(Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ElectricalEntityResistor[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("ElectricalEntityResistor[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Rejects a null list, then fills it through InternalGetChildSubObjects; errors are logged
        /// and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if(childObjects == null)
                throw new ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject objReturn = null;
            if(Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ElectricalEntityResistor[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
		    try {
		        objReturn = InternalFindServerObject(nServerObjectId);
            }
		    catch(Exception ex) {
		        Logger.DoLog("ElectricalEntityResistor.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		    finally {
		        if(objReturn != null) {
                    Logger.DoLog("ElectricalEntityResistor[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, OID);
                }
    		    else {
                    Logger.DoLog("ElectricalEntityResistor[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
		    }
            return objReturn;
        }
        /// <summary>
        /// Logs the result in finally, so an exception is logged as returning false before it
        /// propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int32 nOid) {
            Boolean bReturn = false;
            if(Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ElectricalEntityResistor[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
		    try {
		        bReturn = InternalIsReferencedInHierarchy(nOid);
            }
		    catch(Exception ex) {
		        Logger.DoLog("ElectricalEntityResistor.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
		    }
		    finally {
                Logger.DoLog("ElectricalEntityResistor[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
		    }
            return bReturn;
        }
        #region IUndo Members
        /// <summary>
        /// Only the first property in the operation is handled. Its value passes through
        /// OnCustomUndo and is written back, with no built-in handling for Resistance.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty pr = operation[0];
            PropertyId pid = pr.Id;
            object obj = pr.Value;
            obj = OnCustomUndo(pid, obj);
            pr.Value = obj;
        }
        #endregion
        /// <summary>
        /// Search order: this object, then inside the Resistance child, then the child itself, then
        /// the hook. For example, if nOid equals the child's OID and nothing inside the child
        /// matches, the inner search returns null and the child is returned by the direct
        /// comparison.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid) {
            try {
                if(OID == nOid) {
                    return this;
                }
                IObject objReturn = null;
                if(_fieldResistance != null) {
                    objReturn = _fieldResistance.InternalFindObject(nOid);
                    if(objReturn != null) {
                        return objReturn;
                    }
                    if(_fieldResistance.OID == nOid) {
                        return _fieldResistance;
                    }
                }
                objReturn = OnInternalFindObject(nOid);
                return objReturn;
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Same order as InternalFindObject, but it calls the child's deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int32 nOid) {
            try {
                IObject objReturn = null;
                if(OID == nOid) {
                    return this;
                }
                if(_fieldResistance != null) {
                    objReturn = _fieldResistance.InternalFindObjectDeep(nOid);
                    if(objReturn != null) {
                        return objReturn;
                    }
                    if(_fieldResistance.OID == nOid) {
                        return _fieldResistance;
                    }
                }
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Unlike the OID searches, this one does not compare this object's own id. Only the child
        /// and the hook are asked.
        /// </summary>
        public override IObject InternalFindServerObject(Int32 nServerObjectId) {
            try {
                IObject objReturn = null;
                if(_fieldResistance != null) {
                    objReturn= _fieldResistance.InternalFindServerObject(nServerObjectId);
                    if(objReturn != null) {
                        return objReturn;
                    }
                }
                objReturn = OnInternalFindServerObject(nServerObjectId);
                return objReturn;
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// The level is raised before descending, so a call at level 0 passes 1 to the child and to
        /// the hook. A resource child is skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if(_fieldResistance != null) {
                    if(!_fieldResistance.IsResourceObject) {
                        _fieldResistance.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This object is added before its child, so a parent always comes before its sub-objects
        /// in the list. A child that is a resource or named object is not descended into.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                childObjects.Add(this);
                if(_fieldResistance != null) {
                    if(!_fieldResistance.IsResourceObject && !_fieldResistance.IsNamedObject ) {
                        _fieldResistance.InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return;
        }
        /// <summary>
        /// True when nOid is this object, is anywhere under the child, or is the child itself;
        /// otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if(OID == nOid) {
                    return true;
                }
                if(_fieldResistance != null) {
                    if(_fieldResistance.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if(_fieldResistance.OID == nOid) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex) {
                Logger.DoLog("ElectricalEntityResistor.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
