/*
 * Proxies a special board handling data object inside a server object hierarchy. The object holds
 * three composite children: conveyor handling settings, height measuring areas and special board
 * processing parameters. Calls to the service (create, reload, association change) use a channel
 * from SessionManager and share one retry loop run under LockObject. Every path that receives a
 * data package, whether a constructor, Reload or LoadDataFromBase, ends in LoadData. LoadData maps
 * temporary OIDs, registers the object in the session cache and either reuses or replaces each
 * child. Create, delete and update notifications change the same three fields, and the find and
 * child-collection methods walk them in a fixed order before falling back to the OnInternal and
 * OnCustom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#region Used Contracts
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary type="Class">
    /// This class handles the proxy part of the SpecialBoardHandlingData class.
    /// </summary> 
    [Serializable]
    public sealed class SpecialBoardHandlingData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Composite child for the conveyor settings. LoadData, ProcessCreateNotification and
        /// ProcessUpdateNotification set it, and ProcessDeleteSubObjectNotification sets it to
        /// null. It is null whenever the last data package carried no such child.
        /// </summary>
        private ConveyorHandlingSettings _fieldConveyorHandlingSettings;
        /// <summary>
        /// Composite child for the height measuring areas. It is kept by the same rules as
        /// _fieldConveyorHandlingSettings and comes second in every search order.
        /// </summary>
        private HeightMeasuringAreas _fieldHeightMeasuringAreas;
        /// <summary>
        /// Composite child for the special board processing parameters. It follows the same rules
        /// and is always visited last, before the custom hook, in the find and collect methods.
        /// </summary>
        private SpecialBoardProcessingParameters _fieldSpecialBoardProcessingParameters;

        /// <summary>
        /// Runs after the runtime deserializes this object graph. It binds the object to a session,
        /// puts resource objects back into the session's static cache and restores the parent
        /// links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is bound first, so the _session check below sees the session chosen for
            // deserialization rather than any earlier value.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, keyed by OID. Other
            // objects, or any object deserialized with no session, skip this step.
            if ((null != _session) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the object is registered under its OID.
            SetParentsAfterDeserialization();
        }

        #region Constructors
        /// <summary>
        /// constructs a SpecialBoardHandlingData object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SpecialBoardHandlingData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SpecialBoardHandlingData()
        {
            // Opens a logging context named after this constructor for the duration of the call.
            // The retry loop below runs inside it.
            using (new Log4NetRuntimeContextScope("SpecialBoardHandlingData()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData()");
                }
            // Counts attempts. The ReliableChannelHelper calls receive it by reference and are the
            // only code here that changes it. The loop ends without a return only once it reaches
            // the session's MaxNumberOfRetryAttempts, and in that case the constructor finishes
            // without LoadData having run.
            int i = 0;
            // Holds LockObject for the whole retry sequence. LoadData takes the same lock again on
            // this thread, which a C# lock allows.
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the session has marked the service as dead and is not initializing,
                        // the helper probes the connection instead of calling the service. The
                        // while loop then goes round again and retries.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                        // Asks the service for a freshly created data package. Any communication
                        // failure here is caught below and counted as a failed attempt.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data = GetChannel().Create();

                        // Fills this proxy from the package. Only after that succeeds is the
                        // service marked alive and the loop left.
                        LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (CommunicationException ex)
                    {
                        // WCF communication failures and raw socket failures are handled the same
                        // way: both hand the counter to the helper, and the loop goes on.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                            // Any other exception is logged and rethrown, so it ends the
                            // constructor at once without further retries.
                            Logger.DoLog("SpecialBoardHandlingData(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
                }
            }
        }

        /// <summary>
        /// constructs a SpecialBoardHandlingData object.
        /// </summary>
        /// <param name="session">The session reference to be used by the created object.</param>
        public SpecialBoardHandlingData(ProxyArch.Objects.Session session) : base (session)
        {
            // Same retry sequence as the parameterless constructor. The given session is passed to
            // the base constructor first, so SessionInstance and LockObject refer to it.
            using (new Log4NetRuntimeContextScope("SpecialBoardHandlingData(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData(ProxyArch.Session session)");
                }
            // Attempt counter, limited by this session's MaxNumberOfRetryAttempts and advanced
            // only through the helper calls that take it by reference.
            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // With the service marked dead and no initialization running, the helper
                        // checks the connection first. The next pass of the loop then attempts the
                        // create.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                        // Requests a new data package from the service over this session's
                        // channel.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data = GetChannel().Create();

                        // LoadData runs before IsServiceAlive is set, so a failure while loading
                        // never marks the service alive.
                        LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket errors are retried through the helper. Every
                        // other exception type is logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                            Logger.DoLog("SpecialBoardHandlingData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
                }
            }
        }
        #endregion

        #region Extended Constructors
        /// <summary>
        /// Constructor for creating the object from a data package read from the service when 
        /// it process a request made from a proxy method that returns a SpecialBoardHandlingData object. 
        /// </summary>
        internal SpecialBoardHandlingData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data, IObject parent, ProxyArch.Objects.Session session)
                : base(session)
        {
            // Builds the proxy from a package the service has already returned, with no service
            // call. The parent is attached before LoadData, and the object joins the parent's
            // sub-object cache only after LoadData has set its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for creating the object from a data package read from the service when 
        /// it process a request made from a proxy method that returns a SpecialBoardHandlingData object. 
        /// </summary>
        internal SpecialBoardHandlingData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
                : base(session)
        {
            // Same as the previous constructor but also records the association id. This id is
            // what OnUpdatedAssociation later sends to the service.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so whatever LoadData or the base class sets is
            // overwritten by the caller's association id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for creating the object via a create notification received from the service when
        /// another proxy modifies a collection maintained by the service caused by an external event.
        /// </summary>
        internal SpecialBoardHandlingData(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
                : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification and never calls the service. The object
            // type is fixed here because no data package passes through LoadData.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.SpecialBoardHandlingData);

            // A create notification may carry no update. In that case the three children stay null
            // and only the type and loaded flag are set.
            if (null != notificationCreate.NotificationUpdate)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked as loaded even when the notification held no property values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for creating the object as member of a ProxyObject. 
        /// </summary>
        internal SpecialBoardHandlingData(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
                : base(session)
        {
            // Creates an empty member of a parent proxy without calling the service. The children
            // stay null, yet the object counts as loaded straight away.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.SpecialBoardHandlingData);
            _aid = aid;
            
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Load Interface
        /// <summary>
        /// Entry point for packages typed as the base contract class. The as-cast yields null for
        /// any other contract type, and such input is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData dataSpecialBoardHandlingData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData;
            if (null != dataSpecialBoardHandlingData)
            {
                LoadData(dataSpecialBoardHandlingData);
            }
        }

        /// <summary>
        /// Take the data for the object from a data package read from the service when 
        /// it processes a request made from a proxy method that returns a SpecialBoardHandlingData object. 
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data)
        {
            // Applies a service data package to this proxy under LockObject. Every constructor
            // with data, Reload and LoadDataFromBase end up here.
            lock (LockObject)
            {
                // data is dereferenced here, so a null package throws before any state of this
                // object has changed.
                Logger.DoLog("Loading SpecialBoardHandlingData with OID: {0}", data.OID_Long);

                // A resource object that is already loaded keeps its current state. The package is
                // dropped, which also makes Reload a no-op for such objects.
                if ((IsLoaded) && (IsResourceObject))
                {
                    return;
                }
                // The flag is cleared for the duration of the load and set again only on the last
                // line. If any step throws, the object stays marked as not loaded.
                IsLoaded = false;

                // A negative OID is replaced through the session's map when the map has an entry
                // for it, and the package itself is changed too. Example: data.OID_Long -5 with
                // MapOids[-5] = 1200 makes the package and this proxy use 1200. Positive or
                // unmapped OIDs pass through unchanged.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base class loads its part before the object is registered. Registration uses
                // OID_Long as set by SetOid above.
                base.LoadData(data);

                // Registers this instance as a newly created non-server object under its current
                // OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // For each child there are three cases. If the existing child has the same OID and
                // object type as the package's child, it reloads in place and keeps its identity.
                // Otherwise a child is fetched or created through ObjectInstanceHelper with this
                // object as parent and the matching association id. A null child in the package
                // clears the field.
                if (null != data.ConveyorHandlingSettings)
                {
                    // Example: the current child has OID 40, and a package child with OID 40 and
                    // the same type reloads that instance. A package child with OID 41, or with
                    // OID 40 but a different type, replaces it.
                    if (
                            (null != _fieldConveyorHandlingSettings) &&
                            (_fieldConveyorHandlingSettings.OID_Long == data.ConveyorHandlingSettings.OID_Long) &&
                            ((int)_fieldConveyorHandlingSettings.ObjectType == data.ConveyorHandlingSettings.ObjectType_Int)
                       )
                    {
                        _fieldConveyorHandlingSettings.LoadData(data.ConveyorHandlingSettings);
                    }
                    else
                    {
                        // The final false is passed to the helper for every child in this method.
                        _fieldConveyorHandlingSettings = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings, ConveyorHandlingSettings>(SessionInstance, data.ConveyorHandlingSettings, this, AssociationId.SpecialBoardHandlingData_m_spConveyorHandlingSettings, false);
                    }
                }
                else
                {
                    _fieldConveyorHandlingSettings = null;
                }

                // Same reuse-or-replace rule for the height measuring areas, using its own
                // association id.
                if (null != data.HeightMeasuringAreas)
                {
                    if (
                            (null != _fieldHeightMeasuringAreas) &&
                            (_fieldHeightMeasuringAreas.OID_Long == data.HeightMeasuringAreas.OID_Long) &&
                            ((int)_fieldHeightMeasuringAreas.ObjectType == data.HeightMeasuringAreas.ObjectType_Int)
                       )
                    {
                        _fieldHeightMeasuringAreas.LoadData(data.HeightMeasuringAreas);
                    }
                    else
                    {
                        _fieldHeightMeasuringAreas = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas, HeightMeasuringAreas>(SessionInstance, data.HeightMeasuringAreas, this, AssociationId.SpecialBoardHandlingData_m_spHeightMeasuringAreas, false);
                    }
                }
                else
                {
                    _fieldHeightMeasuringAreas = null;
                }

                // Same reuse-or-replace rule for the special board processing parameters.
                if (null != data.SpecialBoardProcessingParameters)
                {
                    if (
                            (null != _fieldSpecialBoardProcessingParameters) &&
                            (_fieldSpecialBoardProcessingParameters.OID_Long == data.SpecialBoardProcessingParameters.OID_Long) &&
                            ((int)_fieldSpecialBoardProcessingParameters.ObjectType == data.SpecialBoardProcessingParameters.ObjectType_Int)
                       )
                    {
                        _fieldSpecialBoardProcessingParameters.LoadData(data.SpecialBoardProcessingParameters);
                    }
                    else
                    {
                        _fieldSpecialBoardProcessingParameters = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardProcessingParameters, SpecialBoardProcessingParameters>(SessionInstance, data.SpecialBoardProcessingParameters, this, AssociationId.SpecialBoardHandlingData_m_spSpecialBoardProcessingParameters, false);
                    }
                }
                else
                {
                    _fieldSpecialBoardProcessingParameters = null;
                }
                // Resource objects are also placed in the static cache here, matching what
                // OnDeserialization does.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is fixed and the completion hook runs before IsLoaded is set. The hook
                // therefore still sees the object as not loaded.
                UpdateObjectType(ObjectType.SpecialBoardHandlingData);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Reloads the object's data from the database.
        /// </summary>
        public override void Reload()
        {
            // Fetches this object's current state from the service by OID, parent id and server
            // object id, then applies it through LoadData. It uses the same retry loop as the
            // constructors.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData.Reload()");
                }
            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Probes the connection instead of reloading while the service is marked
                        // dead and the session is not initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                        // The three ids together let the service locate this sub-object inside its
                        // server object.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecialBoardHandlingData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                        // For an already loaded resource object, LoadData returns at once, so the
                        // reply has no effect. The service is still marked alive.
                        LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (CommunicationException ex)
                    {
                        // Connection and socket errors go to the helper and are retried. Anything
                        // else is logged and rethrown below.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                            Logger.DoLog("SpecialBoardHandlingData.Reload(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
                }
            }
        }
        #endregion

        #region Data Properties

        /// <summary cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpecialBoardHandlingData.m_spConveyorHandlingSettings" type="Property">
        /// <para>Contains the handling settings of the conveyor system.</para>
        /// </summary>
        [Documentation(@"Contains the handling settings of the conveyor system.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public ConveyorHandlingSettings ConveyorHandlingSettings
        {
            // May return null when the last package or notification had no conveyor settings, or
            // after a delete notification removed them.
            get
            {
                return _fieldConveyorHandlingSettings;
            }
        }

        /// <summary cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpecialBoardHandlingData.m_spHeightMeasuringAreas" type="Property">
        /// <para>Contains the description of height measuring areas needed for the special placement process 'TouchlessSmt'.</para>
        /// </summary>
        [Documentation(@"Contains the description of height measuring areas needed for the special placement process 'TouchlessSmt'.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public HeightMeasuringAreas HeightMeasuringAreas
        {
            // May be null for the same reasons as ConveyorHandlingSettings.
            get
            {
                return _fieldHeightMeasuringAreas;
            }
        }

        /// <summary cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpecialBoardHandlingData.m_spSpecialBoardProcessingParameters" type="Property">
        /// <para>Contains parameters needed for special processes of a board.</para>
        /// </summary>
        [Documentation(@"Contains parameters needed for special processes of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public SpecialBoardProcessingParameters SpecialBoardProcessingParameters
        {
            // May be null for the same reasons as the other two composite properties.
            get
            {
                return _fieldSpecialBoardProcessingParameters;
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Update the service on a change to the _aid member
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association id has changed. It uses the same
            // retry loop as the other service calls.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData.OnUpdatedAssociation()");
                }
            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                        // The association id is sent as its int value together with ServerObjectId
                        // and ParentId_Long. The call returns nothing, and no local state changes.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (CommunicationException ex)
                    {
                        // Connection and socket failures are retried through the helper. Other
                        // exceptions are logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                            Logger.DoLog("SpecialBoardHandlingData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);

                        throw;
                    }
                }
                }
            }
        }

        /// <summary>
        /// Every service call in this class gets its channel here, from SessionManager, by contract
        /// name and this object's session.
        /// </summary>
        private ISpecialBoardHandlingData GetChannel()
        {
            return SessionManager.GetChannel<ISpecialBoardHandlingData>("ISpecialBoardHandlingData", SessionInstance);
        }

        // Explicit IProxy interface implementation returning the service channel
        object IProxy.GetProxy()
        {
            // Gives callers of IProxy the same channel the proxy itself uses.
            return GetChannel();
        }

        /// <summary>
        /// Handles a notification that one of this object's children was created. The association
        /// id in the notification selects which field to fill.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.SpecialBoardHandlingData_m_spConveyorHandlingSettings:
                    {
                        // A child is only created when the field is empty or its OID is still 0.
                        // An existing child with a real OID is kept, and the notification is then
                        // ignored for that member.
                        if (
                            (null == _fieldConveyorHandlingSettings)
                            || (0 == _fieldConveyorHandlingSettings.OID_Long)
                            )
                        {
                            _fieldConveyorHandlingSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ConveyorHandlingSettings>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                case AssociationId.SpecialBoardHandlingData_m_spHeightMeasuringAreas:
                    {
                        if (
                            (null == _fieldHeightMeasuringAreas)
                            || (0 == _fieldHeightMeasuringAreas.OID_Long)
                            )
                        {
                            _fieldHeightMeasuringAreas = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<HeightMeasuringAreas>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                case AssociationId.SpecialBoardHandlingData_m_spSpecialBoardProcessingParameters:
                    {
                        if (
                            (null == _fieldSpecialBoardProcessingParameters)
                            || (0 == _fieldSpecialBoardProcessingParameters.OID_Long)
                            )
                        {
                            _fieldSpecialBoardProcessingParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<SpecialBoardProcessingParameters>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                // Association ids that are not one of the three members are passed to the custom
                // hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Removes the child whose OID matches the deleted OID. The fields are checked in the fixed
        /// order, and the method stops at the first match.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (
                    (null != _fieldConveyorHandlingSettings) &&
                    (_fieldConveyorHandlingSettings.OID_Long == nDeleteSubObjectOid)
                    )
            {
                // The child is removed from the named server parent only when one exists. The
                // field is cleared in either case.
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldConveyorHandlingSettings);
                }
                _fieldConveyorHandlingSettings = null;
                // Returning true reports that this object handled the delete.
                return true;
            }
            if (
                    (null != _fieldHeightMeasuringAreas) &&
                    (_fieldHeightMeasuringAreas.OID_Long == nDeleteSubObjectOid)
                    )
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldHeightMeasuringAreas);
                }
                _fieldHeightMeasuringAreas = null;
                return true;
            }
            if (
                    (null != _fieldSpecialBoardProcessingParameters) &&
                    (_fieldSpecialBoardProcessingParameters.OID_Long == nDeleteSubObjectOid)
                    )
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSpecialBoardProcessingParameters);
                }
                _fieldSpecialBoardProcessingParameters = null;
                return true;
            }
            // No child matched, so the custom hook decides the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each update packet in order. Each packet names a property, a version and a new
        /// value.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the field
                // reference, so that method can replace the child.
                int version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.SpecialBoardHandlingData_ConveyorHandlingSettings:
                        // NewValue is cast to the child type. A null value passes the cast, while
                        // a value of another type throws InvalidCastException and stops the
                        // remaining packets.
                        this.SetVersionAndUpdate<ConveyorHandlingSettings>(PropertyId.SpecialBoardHandlingData_ConveyorHandlingSettings, version, ref _fieldConveyorHandlingSettings, (ConveyorHandlingSettings)packet.NewValue);
                        break;
                    case PropertyId.SpecialBoardHandlingData_HeightMeasuringAreas:
                        this.SetVersionAndUpdate<HeightMeasuringAreas>(PropertyId.SpecialBoardHandlingData_HeightMeasuringAreas, version, ref _fieldHeightMeasuringAreas, (HeightMeasuringAreas)packet.NewValue);
                        break;
                    case PropertyId.SpecialBoardHandlingData_SpecialBoardProcessingParameters:
                        this.SetVersionAndUpdate<SpecialBoardProcessingParameters>(PropertyId.SpecialBoardHandlingData_SpecialBoardProcessingParameters, version, ref _fieldSpecialBoardProcessingParameters, (SpecialBoardProcessingParameters)packet.NewValue);
                        break;
                    // Properties this class does not know are passed to the custom packet hook.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Lookup
        /// <summary>
        /// Attempts to find the object with the OID specified.
        /// </summary>
        /// <param name="oid">Object ID as integer (Compatibility!)</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long, which never loses a value, and the long overload
            // does the work.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Attempts to find the object with the OID specified.
        /// </summary>
        /// <param name="oid">Object ID (OID) as long</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        public override IObject FindObject(long nOid)
        {
            // Searches this object and its children by OID. Every outcome is logged in the finally
            // block, so a thrown exception is also logged as "did not find" before the rethrow.
            IObject objectRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SpecialBoardHandlingData[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {

                // The actual search is InternalFindObject, which checks this object first and then
                // each child in order.
                objectRet = InternalFindObject(nOid);

                return objectRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                if (null != objectRet)
                {
                    Logger.DoLog(@"SpecialBoardHandlingData[{2}].FindObject({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"SpecialBoardHandlingData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }


        /// <summary>
        /// Attempts to find the object with the OID specified depth first.
        /// </summary>
        /// <param name="oid">Object ID as integer (Compatibility!)</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int id and forwards it to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Attempts to find the object with the OID specified depth first.
        /// </summary>
        /// <param name="oid">Object ID (OID) as long</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Like FindObject but uses InternalFindObjectDeep and runs inside its own logging
            // context.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectRet = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {

                    objectRet = InternalFindObjectDeep(nOid);
                    return objectRet;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("SpecialBoardHandlingData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    if (null != objectRet)
                    {
                        Logger.DoLog(@"SpecialBoardHandlingData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectRet.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog(@"SpecialBoardHandlingData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }

        }

        /// <summary>
        /// Gets the childobjects of this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">determines whether only the loaded objects are searched or all objects. default = true</param>
        /// <param name="nHierarchyLevel">the next hierarchylevel</param>
        /// <param name="dictServerObjects">the dictionary containing all serverObjects recursively</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Rejected before logging starts, because the finally block below reads the
                // dictionary's Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The children's server objects are gathered into the caller's dictionary,
                    // which may already hold entries.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("SpecialBoardHandlingData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    // The count logged is the dictionary's total size, including entries that were
                    // there before this call.
                    Logger.DoLog(@"SpecialBoardHandlingData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// Gets the childobjects of this instance.
        /// </summary>
        /// <param name="childObjects">the list containing all child objects recursively</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Rejected before the internal walk, which adds to the list without checking it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Attempts to find the ServerObject with the ID specified.
        /// </summary>
        /// <param name="serverObjectId">Server Object ID as integer</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id and forwards it to the long overload.
            return FindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Attempts to find the ServerObject with the ID specified.
        /// </summary>
        /// <param name="serverObjectId">Server Object ID as long</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Searches the children for a server object by id. As in FindObject, the result is
            // logged in the finally block on every path.
            IObject objectRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SpecialBoardHandlingData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {

                objectRet = InternalFindServerObject(nServerObjectId);

                return objectRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                if (null != objectRet)
                {
                    Logger.DoLog(@"SpecialBoardHandlingData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"SpecialBoardHandlingData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }



        /// <summary>
        /// Attempts to find an object with the Oid specified in the current object hierarchy
        /// </summary>
        /// <param name="nOid">object id as integer (Compatibility!)</param>
        /// <returns>True if object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int id and forwards it to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Attempts to find an object with the Oid specified in the current object hierarchy
        /// </summary>
        /// <param name="nOid">object id as long</param>
        /// <returns>True if object found</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Reports whether the OID is this object or any object below it. The result is logged
            // on every path, and it is false if an exception was thrown.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsReferencedInHierarchy = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting SpecialBoardHandlingData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {

                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);

                    return bIsReferencedInHierarchy;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("SpecialBoardHandlingData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    Logger.DoLog(@"SpecialBoardHandlingData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
                }
            }
        }

        #endregion

        #region IUndo

        /// <summary>
        /// Undo only uses the first entry of the operation. The custom hook may replace its value,
        /// and the result is written back into that same entry. No field of this class changes here
        /// directly.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undo = operation[0];
            PropertyId pId = undo.Id;
            object val = undo.Value;

            val = this.OnCustomUndo(pId, val);

            undo.Value = val;
        }

        #endregion

        #region Internal Find
        /// <summary>  
        /// Attempts to find the object with the OID specified.
        /// </summary>
        /// <param name="nOid">object id as integer (Compatibility!)</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int id and forwards it to the long overload.
            return InternalFindObject((long)nOid);
        }


        /// <summary>
        /// Attempts to find the object with the OID specified.
        /// </summary>
        /// <param name="nOid">object id as long</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The search order is this object, then the conveyor settings, the height
                // measuring areas and the processing parameters, and finally OnInternalFindObject.
                // Each child is checked by its own OID before its subtree is searched, and the
                // first hit is returned. Example: when the OID belongs to an object under
                // HeightMeasuringAreas, the conveyor search returns null and the height areas'
                // recursion returns the object.
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject objectRet = null;

                if (null != _fieldConveyorHandlingSettings)
                {
                    if (_fieldConveyorHandlingSettings.OID_Long == nOid)
                    {
                        return _fieldConveyorHandlingSettings;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldConveyorHandlingSettings).InternalFindObject(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    if (_fieldHeightMeasuringAreas.OID_Long == nOid)
                    {
                        return _fieldHeightMeasuringAreas;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldHeightMeasuringAreas).InternalFindObject(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    if (_fieldSpecialBoardProcessingParameters.OID_Long == nOid)
                    {
                        return _fieldSpecialBoardProcessingParameters;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalFindObject(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }

                // No child matched, so the hook's result is returned, which may be null.
                objectRet = this.OnInternalFindObject(nOid);

                return objectRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }


        /// <summary>  
        /// Attempts to find the object with the OID specified.
        /// </summary>
        /// <param name="nOid">object id as integer (Compatibility!)</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int id and forwards it to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Attempts to find the object with the OID specified depth first.
        /// </summary>
        /// <param name="nOid">object id as long</param>
        /// <returns>IObject if oid was found, otherwise null</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objectRet = null;
                // Same order and short-circuiting as InternalFindObject. The only difference is
                // that the children's deep search and the deep hook are called.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (null != _fieldConveyorHandlingSettings)
                {
                    if (_fieldConveyorHandlingSettings.OID_Long == nOid)
                    {
                        return _fieldConveyorHandlingSettings;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldConveyorHandlingSettings).InternalFindObjectDeep(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    if (_fieldHeightMeasuringAreas.OID_Long == nOid)
                    {
                        return _fieldHeightMeasuringAreas;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldHeightMeasuringAreas).InternalFindObjectDeep(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    if (_fieldSpecialBoardProcessingParameters.OID_Long == nOid)
                    {
                        return _fieldSpecialBoardProcessingParameters;
                    }
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalFindObjectDeep(nOid);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }

                objectRet = this.OnInternalFindObjectDeep(nOid);

                return objectRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }



        /// <summary>
        /// Gets the object that represents a server object in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">the serverobjectid to search for</param>
        /// <returns>the found serverObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id and forwards it to the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Gets the object that represents a server object in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">the serverobjectid to search for</param>
        /// <returns>the found serverObject</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This object is never a candidate itself, and children are not compared by OID.
                // The search is left entirely to each child's own InternalFindServerObject, in
                // field order, and then to the hook.
                IObject objectRet = null;

                if (null != _fieldConveyorHandlingSettings)
                {
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldConveyorHandlingSettings).InternalFindServerObject(nServerObjectId);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldHeightMeasuringAreas).InternalFindServerObject(nServerObjectId);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    // object is found if the method returns non-null
                    objectRet = ((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalFindServerObject(nServerObjectId);
                    if (null != objectRet)
                    {
                        return objectRet;
                    }
                }
                objectRet = this.OnInternalFindServerObject(nServerObjectId);

                return objectRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }

        }

        /// <summary>
        /// Gets the childobjects of this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">determines whether only the loaded objects are searched or all objects. default = true</param>
        /// <param name="nHierarchyLevel">the next hierarchylevel</param>
        /// <param name="dictServerObjects">the dictionary containing all serverObjects recursively</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before any child is visited, so all three children and
                // the hook get the same value. Example: a call with level 2 passes 3 to each
                // child.
                nHierarchyLevel++;
                if (null != _fieldConveyorHandlingSettings)
                {
                    // Resource children are skipped, so their server objects are not collected.
                    if (!_fieldConveyorHandlingSettings.IsResourceObject)
                    {
                        ((InternalIObject)_fieldConveyorHandlingSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    if (!_fieldHeightMeasuringAreas.IsResourceObject)
                    {
                        ((InternalIObject)_fieldHeightMeasuringAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    if (!_fieldSpecialBoardProcessingParameters.IsResourceObject)
                    {
                        ((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                // The hook runs after the built-in children, with the raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Gets the childobjects of this instance.
        /// </summary>
        /// <param name="childObjects">list</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out in pre-order.
                // Every call adds it, even when it is already in the list.
                childObjects.Add(this);

                if (null != _fieldConveyorHandlingSettings)
                {
                    // Resource and named children are left out, together with everything below
                    // them.
                    if (!_fieldConveyorHandlingSettings.IsResourceObject && !_fieldConveyorHandlingSettings.IsNamedObject)
                    {
                        ((InternalIObject)_fieldConveyorHandlingSettings).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    if (!_fieldHeightMeasuringAreas.IsResourceObject && !_fieldHeightMeasuringAreas.IsNamedObject)
                    {
                        ((InternalIObject)_fieldHeightMeasuringAreas).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    if (!_fieldSpecialBoardProcessingParameters.IsResourceObject && !_fieldSpecialBoardProcessingParameters.IsNamedObject)
                    {
                        ((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalGetChildSubObjects(childObjects);
                    }
                }

                // The hook can add extra sub-objects after the three composite children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Attempts to find an object with the Oid specified in the current object hierarchy
        /// </summary>
        /// <param name="nOid">object id as integer (Compatibility!)</param>
        /// <returns>True if object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int id and forwards it to the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Attempts to find an object with the Oid specified in the current object hierarchy
        /// </summary>
        /// <param name="nOid">object id as long</param>
        /// <returns>True if object found</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A boolean form of InternalFindObject, with the same order of this object, then
                // the three children in field order, then the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (null != _fieldConveyorHandlingSettings)
                {
                    if (_fieldConveyorHandlingSettings.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Each child's subtree is searched only after its own OID failed to match.
                    if (((InternalIObject)_fieldConveyorHandlingSettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (null != _fieldHeightMeasuringAreas)
                {
                    if (_fieldHeightMeasuringAreas.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldHeightMeasuringAreas).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (null != _fieldSpecialBoardProcessingParameters)
                {
                    if (_fieldSpecialBoardProcessingParameters.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldSpecialBoardProcessingParameters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Without a match among the children, the hook alone decides the answer.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpecialBoardHandlingData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
        #endregion
    }
}
