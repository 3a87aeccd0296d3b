/*
 * Keeps a client-side copy of a server object that holds two ScaledValue sub-objects, an upper
 * limit and a lower limit, and keeps that copy in step with the server. Data arrives as a
 * data-contract object through LoadData, which maps temporary OIDs, loads the base part, registers
 * the object in the session caches and reuses or replaces the two children. Create, delete and
 * update notifications change the two fields in place. Every server call goes through GetChannel
 * inside a retry loop held under LockObject. The search and child-collection methods walk this
 * object, then UpperLimit, then LowerLimit, and finally a custom hook.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;
using System.Diagnostics;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;

#endregion
    
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// ElectricalMeasuringCapability
    /// </summary>
    [Serializable]
    public sealed class ElectricalMeasuringCapability: 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        #region Private members

        /// <summary>
        /// UpperLimit
        /// </summary>
        private ScaledValue _fieldUpperLimit;

        /// <summary>
        /// LowerLimit
        /// </summary>
        private ScaledValue _fieldLowerLimit;

        #endregion

        #region IDeserializationCallback Members
                
        /// <summary>
        /// Deserialization has reached the object, so we can work on the child objects 
        /// and make sure to set our session right.
        /// </summary>
        /// <param name="sender">Sender of the deserialization callback</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is bound first because the cache check below reads _session; if no
            // session can be set, the object is not added to the cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            
            // Finally add this object to the object cache if its a resource object
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache, keyed by OID_Long, which matches
                // the registration at the end of LoadData.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Set the parents of the underlying members back in place.
            SetParentsAfterDeserialization();
        }

        #endregion 
        
        #region Construction and destruction

        /// <summary>
        /// Default constructor
        /// </summary>
        [Obsolete(
"This constructor only works when connecting to one SPI adapter. " +
"Please use ElectricalMeasuringCapability(ProxyArch.Session session) if you are connecting to more than one adapter."
           )]
        public ElectricalMeasuringCapability()
        {
            // The debug check only guards this entry message; the error log in the catch below is
            // written at any log level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability()");
            }
            
            // The retry counter is passed by reference to the helpers below, so they can advance
            // it; the loop ends once it reaches SessionInstance.MaxNumberOfRetryAttempts.
            int numberOfRetries = 0;
            
            // All server calls and data loading for this object run under LockObject, which
            // LoadData, Reload and OnUpdatedAssociation also take.
            lock (this.LockObject)
            {
                // If the counter reaches the limit before a call succeeds, the loop ends and the
                // constructor returns without LoadData having run.
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The create call is tried only when the service is known alive or the
                        // session is still initializing; otherwise the helper checks the
                        // connection and the loop tries again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // The server creates the object and returns its data contract, which
                            // LoadData copies into this instance; the service is marked alive only
                            // after both steps succeed.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            // Returning here is the only normal way out of the loop after a
                            // successful create.
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication failures are not rethrown; the helper decides, through the
                        // shared counter, whether another attempt follows.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // Socket failures are handled the same way as communication failures, so
                        // both count toward the same retry limit.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown at once, with no further
                        // attempts.
                        Logger.DoLog("ElectricalMeasuringCapability(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }
        }
    
        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="session">SiplacePro Session object.</param>
        public ElectricalMeasuringCapability(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability(ProxyArch.Session session)");
            }
            
            // Uses the same retry loop as the parameterless constructor, but the session passed in
            // reaches the base class, so SessionInstance refers to that session and not a default
            // one.
            int numberOfRetries = 0;
            
            lock (this.LockObject)
            {
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // As in the parameterless constructor, a dead service that is not
                        // initializing triggers a connection check and not a create call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // The returned data contract is loaded into this instance before the
                            // service is marked alive.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket errors here share the counter with the alive
                        // check, so both kinds of failure use up the same attempts.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions end construction, with the error logged first.
                        Logger.DoLog("ElectricalMeasuringCapability(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }
        }
        
        /// <summary>
        /// Constructor called from OnAfterLoadData().
        /// </summary>
        /// <param name="data">Data object.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">SiplacePro Session object.</param>
        internal ElectricalMeasuringCapability(
             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability data,
             IObject parent,
             Session session
            ) : base(session)
        {
            // The parent is attached before LoadData, so the data load and the cache registration
            // below already see this object under that parent.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Registers this sub-object with its parent in the server object-subobject cache after
            // the data is loaded and the OID is set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from OnAfterLoadData().
        /// </summary>
        /// <param name="data">Data object.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">SiplacePro Session object.</param>
        /// <param name="aid">Parents AID in real parent object.</param>
        internal ElectricalMeasuringCapability(
             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability data,
             IObject parent,
             AssociationId aid,
             Session session
            ) : base(session)
        {
            // Same sequence as the constructor above; the association id is added afterwards.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is stored after LoadData, so any OID or type changes made by LoadData happen
            // before the association is recorded.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from OnAfterCreateObject().
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Create Notification object containing data.</param>
        /// <param name="session">SiplacePro Session object.</param>
        internal ElectricalMeasuringCapability(
             IObject parent,
             NotificationCreateSubObject notificationCreate,
             Session session
            )
            :
            base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // No data contract is loaded here, so the object type that LoadData would normally set
            // has to be set explicitly.
            this.UpdateObjectType(ObjectType.ElectricalMeasuringCapability);

            // There may be more updatable property values in the create subobject notification packet 
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies the property packets carried with the create notification, such as new
                // UpperLimit or LowerLimit values, through the normal update path.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // This object is created and filled with inner data so its in a loaded state
            this.IsLoaded = true;

            // Add this object to the server object-subobject cache
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called from OnAfterCreateObject() for Server Subobjects.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">SiplacePro ProxyArch.Session object.</param>
        /// <param name="aid">Parents AID in real parent object.</param>
        internal ElectricalMeasuringCapability(
             IObject parent,
             AssociationId aid,
             Session session
            )
            :
            base(session)
        {
            this.SetParent(parent, false, true);
            // As with the notification constructor, nothing goes through LoadData, so the type is
            // set here.
            this.UpdateObjectType(ObjectType.ElectricalMeasuringCapability);
            // The association id is stored before the object is marked loaded and added to the
            // parent's cache.
            this._aid = aid;

            // This object is created and filled with inner data so its in a loaded state
            this.IsLoaded = true;
            
            // Registration happens last, once the parent, type, association and loaded flag are
            // all in place.
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Load, Reload, LoadData

        /// <inheritdoc />
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data contracts of any other type fail the cast and are ignored, leaving this object
            // unchanged.
            var inherited = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability;
            if (inherited != null)
            {
                this.LoadData(inherited);
            }
        }
        
        /// <summary>
        /// Load data into the object.
        /// </summary>
        /// <param name="data">
        /// Object containing data returned from server.
        /// </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability data)
        {
            lock(this.LockObject)
            {
                // This log entry is written on every call, with no debug-level guard.
                Logger.DoLog("Loading ElectricalMeasuringCapability with OID: {0}", data.OID_Long);
                
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // When multiple Load(Reference) are done on the same cached Object then 
                    // IsLoaded may become false/true on the same Object, reloading the data values.
                    // This causes refresh of screens which is no problem, but annoying if the business 
                    // logic is busy with processing this object. Therefore we ignore data reload if
                    // it is a resource object.
                    return;
                }

                // IsLoaded stays false for the whole load and is set true only at the end; an
                // exception part way through leaves it false.
                this.IsLoaded = false;
                
                // Map the incoming OID for NEWLY_CREATED objects
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The incoming data object itself is rewritten. Example: data arrives with OID
                    // -5 and MapOids holds -5 → 1200, so SetOid receives 1200. A negative OID with
                    // no mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];	
                }
                    
                // Set the OID for this object
                this.SetOid(data.OID_Long);
                
                // Call the base class to load the rest of the data.
                base.LoadData(data);
                // The object is registered as newly created only after the base data is loaded, so
                // the OID_Long used as the key is the mapped one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            
                // An existing child is reused only when both OID and object type match the
                // incoming data. Example: current UpperLimit has OID 40 and incoming has OID 40
                // with the same type, so it is reloaded in place; if the incoming OID is 41, a
                // different instance is fetched or created under the upper-limit association.
                if(data.UpperLimit != null)
                {
                    // Check if this is a reference
                    if (_fieldUpperLimit != null
                        && _fieldUpperLimit.OID_Long == data.UpperLimit.OID_Long
                        && (int)_fieldUpperLimit.ObjectType == data.UpperLimit.ObjectType_Int)
                    {
                        // Only load data into it if it is not a resource object, 
                        // if a resource object then do the merge.
                        _fieldUpperLimit.LoadData(data.UpperLimit);
                    }
                    else
                    {
                        // The referenced object does not belong to the parent so 
                        // we should only create as a non-server subobject.
                        _fieldUpperLimit = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(
                            SessionInstance, data.UpperLimit, this, AssociationId.ElectricalMeasuringCapability_m_spUpperLimit, false);
                    }
                }
                else
                {
                     // A null UpperLimit in the data clears the field, so the server's empty value
                     // replaces any previous child.
                     _fieldUpperLimit = null;
                }
            
                // The lower limit follows the same reuse-or-replace rule, but registers under the
                // lower-limit association id.
                if(data.LowerLimit != null)
                {
                    // Check if this is a reference
                    if (_fieldLowerLimit != null
                        && _fieldLowerLimit.OID_Long == data.LowerLimit.OID_Long
                        && (int)_fieldLowerLimit.ObjectType == data.LowerLimit.ObjectType_Int)
                    {
                        // Only load data into it if it is not a resource object, 
                        // if a resource object then do the merge.
                        _fieldLowerLimit.LoadData(data.LowerLimit);
                    }
                    else
                    {
                        // The referenced object does not belong to the parent so 
                        // we should only create as a non-server subobject.
                        _fieldLowerLimit = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(
                            SessionInstance, data.LowerLimit, this, AssociationId.ElectricalMeasuringCapability_m_spLowerLimit, false);
                    }
                }
                else
                {
                     // A null LowerLimit in the data clears the field, in the same way as the
                     // upper limit.
                     _fieldLowerLimit = null;
                }
                
                if(this.IsResourceObject)
                {
                    // Resource objects are also put in the static non-server cache, the same cache
                    // used after deserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set after the children are loaded, and the completion hook runs
                // before the object is marked as loaded.
                this.UpdateObjectType(ObjectType.ElectricalMeasuringCapability);
                OnLoadDataComplete(data);

                this.IsLoaded = true;                
            }
        }

        /// <inheritdoc />
        public override void Reload()
        {
            // The debug check only guards the start message; the error log in the catch is always
            // written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability.Reload()");
            }

            // Uses the same retry loop and shared counter as the constructors.
            int numberOfRetries = 0;

            lock (this.LockObject)
            {
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // The server is asked for fresh data by this object's OID, its parent
                            // id and the server object id. Because LoadData returns early for a
                            // loaded resource object, reloading such an object leaves its values
                            // unchanged.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability objectData =
                                GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(objectData);
                            // The service is marked alive only after the reload and LoadData both
                            // succeed.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication errors do not escape Reload; the helper and the counter
                        // decide whether another attempt follows.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown, ending the reload.
                        Logger.DoLog("ElectricalMeasuringCapability.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }
        }

        #endregion
        
        #region Properties

	    /// <summary>
		/// Upper limit.
		/// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Upper limit.")]
		public ScaledValue UpperLimit
		{
			// Read-only from outside; only LoadData, the create, delete and update notifications,
			// and deserialization change the backing field.
			get { return _fieldUpperLimit; }
		}

	    /// <summary>
		/// Lower limit.
		/// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Lower limit.")]
		public ScaledValue LowerLimit
		{
			// Like UpperLimit, this can be null when the server sends no lower limit or after a
			// delete notification clears it.
			get { return _fieldLowerLimit; }
		}


        #endregion
        
        #region Things to do after a AID has been updated externally in client
        /// <summary>
        /// Update the AID changed in a client environment to Plugin
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // The debug check only guards the start message.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability.OnUpdatedAssociation()");
            }
    
            // The association change is sent under the same lock and retry scheme as loading.
            int numberOfRetries = 0;

            lock (this.LockObject)
            {
                while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service that is not initializing triggers a connection check
                        // first, and the notification is sent on a later attempt.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Sends the stored association id to the server as an int, together
                            // with the server object id and the parent id. The server object id is
                            // passed twice.
                            GetChannel().AssociationChanged_Int_Long(
                                this.ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket errors use the shared retry counter here as
                        // well.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown, so the caller sees the
                        // failure.
                        Logger.DoLog("ElectricalMeasuringCapability.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Calls the web services instance of this business object
        /// </summary>
        private IElectricalMeasuringCapability GetChannel()
        {
            // A channel is requested by interface name for the current session on every call; no
            // channel is kept in a field.
            return SessionManager.GetChannel<IElectricalMeasuringCapability>("IElectricalMeasuringCapability", SessionInstance);
        }

        #endregion

        #region IProxy members

        /// <summary>
        /// Retuns a Plugin Communication instance object
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same typed channel that the retry loops use.
            return GetChannel();
        }

        #endregion

        #region Activities processing notifications from SiplacePro architecture
    
        /// <inheritdoc />
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification selects which limit field the new sub-object
            // belongs to.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
				case AssociationId.ElectricalMeasuringCapability_m_spUpperLimit:
                    // A new instance is created only when the field is empty or has OID 0; an
                    // existing child with a real OID is kept.
                    if (_fieldUpperLimit == null || _fieldUpperLimit.OID_Long == 0)
                    {
                        _fieldUpperLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
                    }
                    else
                    {
                        // Reference, no conflict
                    }
                    break;
                case AssociationId.ElectricalMeasuringCapability_m_spLowerLimit:
                    // The lower limit uses the same rule: create only when the field is empty or
                    // has OID 0.
                    if (_fieldLowerLimit == null || _fieldLowerLimit.OID_Long == 0)
                    {
                        _fieldLowerLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
                    }
                    else
                    {
                        // Reference, no conflict
                    }
                    break;
                default:
                    // Association ids other than the two limits are passed to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <inheritdoc />
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The deleted OID is compared with each limit in turn. The method returns after the
            // first match, so at most one field is cleared per call.
            if (_fieldUpperLimit != null
                && ((IObject)_fieldUpperLimit).OID_Long == nDeleteSubObjectOid)
            {
                // The child is removed from the named server parent only when there is one; the
                // field is cleared in either case.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldUpperLimit);
                }
                _fieldUpperLimit = null;
                return true;
            }
            // Checked only when UpperLimit did not match the deleted OID.
            if (_fieldLowerLimit != null
                && ((IObject)_fieldLowerLimit).OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldLowerLimit);
                }
                _fieldLowerLimit = null;
                return true;
            }

            // Try and Process Delete Notification for Custom Server Sub Objects defined by the Developer
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
    
        /// <inheritdoc />
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received, each with its own version.
            foreach(var notificationUpdatePacket in notificationUpdate.Packets)
            {
                var version = notificationUpdatePacket.Version;
                
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.ElectricalMeasuringCapability_UpperLimit:
                        // The field is passed by reference, so SetVersionAndUpdate can replace the
                        // child directly. The cast throws InvalidCastException if NewValue is a
                        // non-null object of another type.
                        SetVersionAndUpdate(PropertyId.ElectricalMeasuringCapability_UpperLimit, version, ref this._fieldUpperLimit,
                                            (ScaledValue)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.ElectricalMeasuringCapability_LowerLimit:
                        SetVersionAndUpdate(PropertyId.ElectricalMeasuringCapability_LowerLimit, version, ref this._fieldLowerLimit,
                                            (ScaledValue)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Properties other than the two limits are passed to the custom hook
                        // packet by packet.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion
        #region Supported public methods

        /// <summary>
        /// Search the hierarchy down, and out, for the object with the specified OID,
        /// including cross references in resource manager.
        /// </summary>
        /// <param name="nOid">The OID of the object being searched for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the value to long without loss and delegates.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Search the hierarchy down, and out, for the object with the specified OID, including cross references in resource manager.
        /// </summary>
        /// <param name="nOid">The OID of the object being searched for.</param>
        /// <returns></returns>
        public override IObject FindObject(long nOid)
        {
            IObject objReference = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // The real search happens in InternalFindObject; this wrapper only adds logging.
                objReference = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws, so a "did not find" entry is
                // logged after the error entry.
                if (objReference != null)
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{2}].FindObject({0}) found object type: {1}", nOid, objReference.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objReference;
        }

        /// <summary>
        /// Search the hierarchy down, and out, for the object with the specified OID,
        /// including cross references in resource manager and subobjects deep.
        /// </summary>
        /// <param name="nOid">The OID of the object being searched for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search the hierarchy down, and out, for the object with the specified OID, including cross references in resource manager and subobjects deep.
        /// </summary>
        /// <param name="nOid">The OID of the object being searched for.</param>
        /// <returns></returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objReference = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // Delegates to the deep variant, which calls the Deep search on the children.
                objReference = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objReference != null)
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReference.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objReference;
        }

        /// <summary>
        /// Get child objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include the objects that are already loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">The result dictionary with the IObj's as key and number as value.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before anything else because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // Results are added to the caller's dictionary, so it can already hold entries
                // from earlier calls.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, which includes any entries
                // already in it.
                Logger.DoLog("ElectricalMeasuringCapability[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get child subobjects.
        /// </summary>
        /// <param name="childObjects">The list of IObj's to search.</param>
        /// <returns>The list of child IObj's.</returns>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before the search starts.
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

            try
            {
                // This object is added to the list first, followed by its non-resource, non-named
                // children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search up the hierarchy, and out, for the object with the specified server OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object being searched for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int overload widens the value to long without loss and delegates.
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Search up the hierarchy, and out, for the object with the specified server OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object being searched for.</param>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objReference = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // The search goes through the children and the custom hook only; see
                // InternalFindServerObject.
                objReference = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objReference != null)
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReference.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapability[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objReference;
        }

        /// <summary>
        /// Has an object been referenced in the hierarchy of references.
        /// </summary>
        /// <param name="nOid">The OID of the object to test for.</param>
        /// <returns>
        /// True if the OID has been found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Has an object been referenced in the hierarchy of references.
        /// </summary>
        /// <param name="nOid">The OID of the object to test for.</param>
        /// <returns>True if the OID has been found.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool referenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // The result stays false if the internal check throws, so the finally block logs
                // false before the exception is rethrown.
                referenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalMeasuringCapability[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, OID_Long);
            }

            return referenced;
        }

        #endregion

        #region Undo

        /// <summary>
        /// Undo a change to this object.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
		    // Only the first property of the operation is read. No limit field is assigned here;
		    // the value that OnCustomUndo returns is written back into that UndoProperty.
		    UndoProperty property = operation[0];
		    PropertyId propertyId = property.Id;
		    object value = property.Value;

		    // Process custom undo operation.
		    value = this.OnCustomUndo(propertyId, value);

		    property.Value = value;
        }    

        #endregion

        #region Internal intra architecture methods

        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload widens the value to long without loss and delegates.
            return this.InternalFindObject((long)nOid);
        }

        /// <inheritdoc />
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Check if this is us
                if (this.OID_Long == nOid)
                {
                    return this;
                }
            
                IObject objReference = null;
            
                if (this._fieldUpperLimit != null)
                {
                    // Check if this object is the targeted object
                    if (_fieldUpperLimit.OID_Long == nOid)
                    {
                        return _fieldUpperLimit;
                    }
                    // Searches below the child only after the child's own OID did not match.
                    objReference = ((InternalIObject)_fieldUpperLimit).InternalFindObject(nOid);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    // Check if this object is the targeted object
                    if (_fieldLowerLimit.OID_Long == nOid)
                    {
                        return _fieldLowerLimit;
                    }
                    objReference = ((InternalIObject)_fieldLowerLimit).InternalFindObject(nOid);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                

                // Reached only when neither limit subtree holds the OID; the hook's result,
                // possibly null, is returned as is.
                objReference = this.OnInternalFindObject(nOid);
                return objReference;
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown, so a failure in a child search may also
                // be logged at other levels.
                Logger.DoLog("ElectricalMeasuringCapability.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The int overload widens the value to long without loss and delegates.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <inheritdoc />
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objReference = null;

                // Check if this is us.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
            
                if (this._fieldUpperLimit != null)
                {
                    if (_fieldUpperLimit.OID_Long == nOid)
                    {
                        return _fieldUpperLimit;
                    }
                    objReference = ((InternalIObject)_fieldUpperLimit).InternalFindObjectDeep(nOid);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    if (_fieldLowerLimit.OID_Long == nOid)
                    {
                        return _fieldLowerLimit;
                    }
                    objReference = ((InternalIObject)_fieldLowerLimit).InternalFindObjectDeep(nOid);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                

                // Reached only when neither limit subtree matched; the hook's result is returned
                // as is.
                objReference = this.OnInternalFindObjectDeep(nOid);
                return objReference;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The int overload widens the value to long without loss and delegates.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <inheritdoc />
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objReference = null;

                // This object's own OID and the children's own OIDs are never compared here; the
                // search is handed to each child and then to the hook.
                if (this._fieldUpperLimit != null)
                {
                    objReference = ((InternalIObject)_fieldUpperLimit).InternalFindServerObject(nServerObjectId);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    objReference = ((InternalIObject)_fieldLowerLimit).InternalFindServerObject(nServerObjectId);
                    if (objReference != null)
                    {
                        return objReference;
                    }
                }
                

                // Reached only when neither child returned a match.
                objReference = this.OnInternalFindServerObject(nServerObjectId);
                return objReference;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so only the children see the increment. Example:
                // called with 2, both limits and the hook receive 3, and the caller's value stays
                // 2.
                nHierarchyLevel++;

                if (this._fieldUpperLimit != null)
                {
                    // Resource children are skipped, so their server objects are not collected
                    // through this object.
                    if (_fieldUpperLimit.IsResourceObject == false)
                    {
                        ((InternalIObject)_fieldUpperLimit).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    if (_fieldLowerLimit.IsResourceObject == false)
                    {
                        ((InternalIObject)_fieldLowerLimit).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                

                // Process custom subobjects of server objects
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds this object before its children, so the list is built in pre-order: self,
                // upper-limit subtree, lower-limit subtree, then custom entries.
                childObjects.Add(this);

                if (this._fieldUpperLimit != null)
                {
                    // Children that are resource or named objects are left out of the sub-object
                    // list.
                    if (_fieldUpperLimit.IsResourceObject == false && _fieldUpperLimit.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldUpperLimit).InternalGetChildSubObjects(childObjects);
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    if (_fieldLowerLimit.IsResourceObject == false && _fieldLowerLimit.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldLowerLimit).InternalGetChildSubObjects(childObjects);
                    }
                }
                

                // Process custom subobjects of server objects
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <inheritdoc />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Uses the same order as InternalFindObject but returns only whether a match
                // exists.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
            
                if (this._fieldUpperLimit != null)
                {
                    if (_fieldUpperLimit.OID_Long == nOid)
                    {
                        return true;
                    }
                    // The child's OID was already compared above, so this only checks deeper
                    // references.
                    if (((InternalIObject)_fieldUpperLimit).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                if (this._fieldLowerLimit != null)
                {
                    if (_fieldLowerLimit.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldLowerLimit).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                

                // The hook's answer decides the result when neither limit subtree references the
                // OID.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalMeasuringCapability.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
