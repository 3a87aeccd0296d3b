/*
 * Client-side proxy for a printer tooling parameter set that holds four composite sub-objects: a
 * clamping, a board support, and front and rear clamp-camera barcode placements. State reaches it
 * in three ways: through a per-session service channel (create, reload and association calls, each
 * wrapped in the same retry loop), through data contracts handed in by a parent, or through
 * create, update and delete notifications. LoadData is the single place that maps a contract onto
 * the four fields and registers the object in the session caches. Lookups, child enumeration and
 * reference checks walk the four fields in a fixed order (Clamping, Support, front, rear) and then
 * pass control to overridable On... hooks. Server calls and LoadData run under LockObject, and
 * LoadData sets IsLoaded only after every field has been filled.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.ServiceModel;
using System.Resources;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyAssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
using ProxyObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
using ProxyPropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Notification = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ProxyBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
#endregion
// disable warning of use of Obsolete methods within the same code
#pragma warning disable 0618

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class containing the tooling parameters of the printer: clamping, board support and clamp camera barcode reading.
    /// </summary>

    [Serializable()]
    public sealed class ParameterSetPrinterTooling : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
        , IDeserializationCallback
        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Clamping sub-object. It is null when the last loaded contract carried none or after a
        /// delete notification removed it. LoadData reuses or replaces it, and create and update
        /// notifications can also replace it.
        /// </summary>
        private PrinterClamping _fieldClamping;
        /// <summary>
        /// Board support sub-object, managed by the same load, notification and lookup paths as the
        /// clamping field.
        /// </summary>
        private PrinterBoardSupport _fieldSupport;
        /// <summary>
        /// Front barcode placement. It has the same type as the rear field, so only the association
        /// and property ids used in LoadData, ProcessCreateNotification and
        /// ProcessUpdateNotification keep the two apart.
        /// </summary>
        private PrinterBarcodePlacement _fieldFrontClampCameraBarcodeReading;
        /// <summary>
        /// Rear counterpart of the front placement. Every walk over the sub-objects in this class
        /// visits it last.
        /// </summary>
        private PrinterBarcodePlacement _fieldRearClampCameraBarcodeReading;
        #region Constructors

        /// <summary>
        /// Runs once the deserialized graph is complete. The session is bound first because the
        /// cache registration below reads _session. Parent links are restored last, after session
        /// and cache are in place.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // With no session the object is left out of the static cache, but parent restoration
            // still runs. Non-resource objects are never put in the static cache here.
            if (_session != null && IsResourceObject)
            {
                // The object is keyed by OID_Long, so it must already hold its deserialized OID at
                // this point.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Called outside the if, so parent links are rebuilt for resource and non-resource
            // objects alike.
            SetParentsAfterDeserialization();
        }
        // Normal Constructors
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetPrinterTooling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetPrinterTooling()
            : base()
        {
            // Creates a new tooling set on the server and loads the contract it returns. The scope
            // object is disposed when this block ends, including when an exception is rethrown
            // below.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ParameterSetPrinterTooling()"))
            
        {
            // Create a new object on the server
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling()");
            // Attempt counter, passed by reference to the ReliableChannelHelper calls. If the loop
            // ends without a successful Create, the constructor returns with the object not
            // loaded, unless a helper throws.
            int nRetry = 0;
            // LoadData takes the same LockObject again inside this block. C# locks are reentrant
            // for the owning thread, so the nested lock does not block.
            lock (LockObject)
            {
                // The condition is the only bound on attempts. Nothing in this loop increments
                // nRetry itself; it changes only through the helper calls.
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is marked down and is not starting up, no service call
                        // is made on this pass; the helper checks the connection instead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // After the helper returns, the loop tests nRetry again. Whether the
                            // next pass tries Create depends on the session state and counter the
                            // helper leaves behind.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // Create returns the new object's data contract. LoadData then assigns
                            // the OID and fills the four sub-object fields from it.
                            this.LoadData(GetChannel().Create());
                            // The service is marked reachable only after a call has succeeded, so
                            // later server calls skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop on success. Without the break, the next pass would
                            // call Create again.
                            break;  // get out of the while loop
                        }

                    }
                    catch (CommunicationException e)
                    {
                        // Channel faults go to the helper together with the counter and the
                        // session, and the loop then tries again while attempts remain.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }

                    catch (System.Net.Sockets.SocketException e)
                    {
                        // SocketException does not derive from CommunicationException, so it needs
                        // its own catch to be retried the same way.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }

                    catch (Exception e)
                    {
                        // Any other error is not retried. It is logged and rethrown, and the
                        // object stays unloaded.
                        Logger.DoLog("ParameterSetPrinterTooling(): Got exception!", Logger.LogLevel.Error, e);
                        // A bare throw keeps the original stack trace.
                        throw;
                    }
                }
            }
            }
            
            
        }

        // Normal Constructors
        public ParameterSetPrinterTooling(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same create-and-load retry loop as the parameterless constructor, but it runs
            // against the session passed to the base constructor here.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ParameterSetPrinterTooling(ProxyArch.Session session)"))
            
        {
            // Create a new object on the server
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling(ProxyArch.Session session)");
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // SessionInstance is the session given to this constructor, so the
                            // channel lookup inside GetChannel resolves against it.
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;  // get out of the while loop
                        }

                    }
                    catch (CommunicationException e)
                    {
                        // Same retry handling as in the parameterless constructor.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }

                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                    }

                    catch (Exception e)
                    {
                        Logger.DoLog("ParameterSetPrinterTooling(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            }
            
            
        }
        // Internal Constructor
        internal ParameterSetPrinterTooling(Contracts.Data.Business.Objects.ParameterSetPrinterTooling data, Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {

            // Set parent of object
            SetParent(parent, false, true);

            // Load the object
            this.LoadData(data);

            // Persist the object in the server cache
            AddToServerObjectSubObjectCache(parent);

        }
        // Internal Constructor
        internal ParameterSetPrinterTooling(Contracts.Data.Business.Objects.ParameterSetPrinterTooling data, Proxy.Architecture.Interfaces.IObject parent, ProxyAssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {

            // Set parent of object
            SetParent(parent, false, true);

            // Load the object
            this.LoadData(data);
            // Stored after LoadData, which does not touch it. OnUpdatedAssociation later sends it
            // to the server cast to int.
            _aid = aid;

            // Persist the object in the server cache
            AddToServerObjectSubObjectCache(parent);

        }
        // Internal Constructor
        internal ParameterSetPrinterTooling(ProxyArch.Interfaces.IObject parent, Notification.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {

            // Set parent of object
            SetParent(parent, false, true);

            // No contract is available on this path, so the object type is set explicitly here
            // rather than by LoadData. The base constructor has already received the notification.
            UpdateObjectType(ProxyObjectType.ParameterSetPrinterTooling);


            // A create notification may carry initial property values. Its packets go through
            // ProcessUpdateNotification and can fill the sub-object fields; without an update, all
            // four stay null.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Set directly because LoadData never runs on this path. For a resource object, any
            // later LoadData call will therefore return at once.
            this.IsLoaded = true;

            // Persist the object in the server cache
            AddToServerObjectSubObjectCache(parent);

        }

        // Internal Constructor
        internal ParameterSetPrinterTooling(ProxyArch.Interfaces.IObject parent, ProxyAssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {

            // Set parent of object
            SetParent(parent, false, true);

            // Builds an empty object for an association, with neither a contract nor a
            // notification, so all four sub-object fields start null.
            UpdateObjectType(ProxyObjectType.ParameterSetPrinterTooling);

            // Kept for OnUpdatedAssociation, which reports it to the server.
            _aid = aid;
            // Marked loaded although no data was fetched. Values can arrive later through
            // notifications or a Reload.
            this.IsLoaded = true;

            // Persist the object in the server cache
            AddToServerObjectSubObjectCache(parent);

        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Initialize the object using a data contract
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {

            // The as-cast yields null for a contract of any other type, so such data is ignored
            // without an error and the object keeps its current state.
            if ((data as Contracts.Data.Business.Objects.ParameterSetPrinterTooling) != null)
            {
                this.LoadData(data as Contracts.Data.Business.Objects.ParameterSetPrinterTooling);
            }
        }

        /// <summary>
        /// Initialize the object
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ParameterSetPrinterTooling data)
        {
            // The whole load runs under LockObject, so two loads of the same object cannot
            // interleave, and constructors and Reload that already hold the lock re-enter it.
            lock (LockObject)
            {
                // data.OID_Long is read here, so a null contract throws NullReferenceException
                // before any state changes.
                Logger.DoLog("Loading ParameterSetPrinterTooling with OID: {0}", data.OID_Long);

                // Ensure to only execute this logic once at the same time
                if (IsLoaded && IsResourceObject)
                {
                    // already loaded
                    return;
                }

                // The guard above means a resource object is loaded once and then kept, while any
                // other object is rebuilt on every call. IsLoaded stays false until the end, so an
                // exception partway through leaves the object marked unloaded.
                IsLoaded = false;

                // is this object newly created?
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The contract itself is rewritten. For example, with MapOids[-5] = 1042,
                    // data.OID_Long becomes 1042 before SetOid. A negative OID with no entry in
                    // the map is kept as it is, and positive OIDs are never looked up.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // now set the new OID
                this.SetOid((long)data.OID_Long);

                // Load data of base type
                base.LoadData(data);

                // Registered under the final OID, so this step must follow SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Clamping
                if (data.Clamping != null)
                {
                    // An existing instance is kept and reloaded in place only when both OID and
                    // object type match the contract, so references already handed out stay valid.
                    // Otherwise the field takes whatever GetOrCreateNonserver yields for the
                    // contract, with this object as parent and the Clamping association id.
                    if (this._fieldClamping != null && this._fieldClamping.OID_Long == data.Clamping.OID_Long && (int)this._fieldClamping.ObjectType == data.Clamping.ObjectType_Int)
                    {
                        this._fieldClamping.LoadData(data.Clamping);
                    }
                    else
                    {

                        // create new
                        this._fieldClamping = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterClamping, PrinterClamping>(SessionInstance, data.Clamping, this, ProxyAssociationId.ParameterSetPrinterTooling_m_spClamping, false);
                    }

                }
                else
                {
                    // A contract without Clamping clears the field. Unlike
                    // ProcessDeleteSubObjectNotification, nothing is removed from a named server
                    // parent here.
                    this._fieldClamping = null;
                }

                // Support
                if (data.Support != null)
                {
                    // Same reuse rule as for Clamping: OID and ObjectType must both match, or the
                    // field is rebound under the Support association id.
                    if (this._fieldSupport != null && this._fieldSupport.OID_Long == data.Support.OID_Long && (int)this._fieldSupport.ObjectType == data.Support.ObjectType_Int)
                    {
                        this._fieldSupport.LoadData(data.Support);
                    }
                    else
                    {

                        // create new
                        this._fieldSupport = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBoardSupport, PrinterBoardSupport>(SessionInstance, data.Support, this, ProxyAssociationId.ParameterSetPrinterTooling_m_spSupport, false);
                    }

                }
                else
                {
                    // Cleared when the contract has no Support.
                    this._fieldSupport = null;
                }

                // FrontClampCameraBarcodeReading
                if (data.FrontClampCameraBarcodeReading != null)
                {
                    // Each field is compared only with its own contract member. A rear instance
                    // with the same OID is never reused for the front slot.
                    if (this._fieldFrontClampCameraBarcodeReading != null && this._fieldFrontClampCameraBarcodeReading.OID_Long == data.FrontClampCameraBarcodeReading.OID_Long && (int)this._fieldFrontClampCameraBarcodeReading.ObjectType == data.FrontClampCameraBarcodeReading.ObjectType_Int)
                    {
                        this._fieldFrontClampCameraBarcodeReading.LoadData(data.FrontClampCameraBarcodeReading);
                    }
                    else
                    {

                        // create new
                        this._fieldFrontClampCameraBarcodeReading = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, data.FrontClampCameraBarcodeReading, this, ProxyAssociationId.ParameterSetPrinterTooling_m_spFrontClampCameraBarcodeReading, false);
                    }

                }
                else
                {
                    // Cleared when the contract has no front placement.
                    this._fieldFrontClampCameraBarcodeReading = null;
                }

                // RearClampCameraBarcodeReading
                if (data.RearClampCameraBarcodeReading != null)
                {
                    // The rear placement uses its own association id, so later create
                    // notifications for front and rear go to separate fields.
                    if (this._fieldRearClampCameraBarcodeReading != null && this._fieldRearClampCameraBarcodeReading.OID_Long == data.RearClampCameraBarcodeReading.OID_Long && (int)this._fieldRearClampCameraBarcodeReading.ObjectType == data.RearClampCameraBarcodeReading.ObjectType_Int)
                    {
                        this._fieldRearClampCameraBarcodeReading.LoadData(data.RearClampCameraBarcodeReading);
                    }
                    else
                    {

                        // create new
                        this._fieldRearClampCameraBarcodeReading = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, data.RearClampCameraBarcodeReading, this, ProxyAssociationId.ParameterSetPrinterTooling_m_spRearClampCameraBarcodeReading, false);
                    }

                }
                else
                {
                    // Cleared when the contract has no rear placement.
                    this._fieldRearClampCameraBarcodeReading = null;
                }

                // Resource objects also go into the static cache. Together with the guard at the
                // top, this keeps later loads from changing them.
                if (this.IsResourceObject)
                {
                    // Keyed by OID_Long, which at this point already holds any mapped OID from the
                    // negative-OID lookup above.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }


                // The type is fixed to ParameterSetPrinterTooling on every load, after the base
                // data has been applied.
                UpdateObjectType(ProxyObjectType.ParameterSetPrinterTooling);

                // events
                OnLoadDataComplete(data);

                // Set only after OnLoadDataComplete returns, so code run from that call still sees
                // IsLoaded as false.
                IsLoaded = true;

            }

        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Reload the object from the server.If the object has been deleted on the server an exception is thrown.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current contract by OID, parent id and server object id and loads it,
            // using the same retry loop as the constructors.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling.Reload()");
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    // Each pass either checks the connection or performs the full fetch and load.
                    // A pass that catches a communication error starts over with a new fetch.
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // For a resource object that is already loaded, LoadData returns
                                // at once, so the fetched data is not applied to it.
                                var data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);

                                // load the retrieved data into the cache objects
                                this.LoadData(data);
                                // Reached only when both the fetch and the load have succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;  // get out of the while loop

                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Socket and channel faults are retried alike. Other exceptions,
                            // including any thrown by LoadData, are logged and rethrown.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            Logger.DoLog("ParameterSetPrinterTooling.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
            }
            

        }



        /// <summary>
        /// Read-only view of the clamping field, which may be null. ExpandableObjectConverter lets
        /// a property grid expand it in place. There is no setter: the value changes only through
        /// loading and notifications.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public PrinterClamping Clamping
        {
            get
            {
                return this._fieldClamping;
            }

        }

        /// <summary>
        /// Board support field, read-only. It may be null, for the same reasons as Clamping.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public PrinterBoardSupport Support
        {
            get
            {
                return this._fieldSupport;
            }

        }

        /// <summary>
        /// Front barcode placement, read-only, and null when none is loaded.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public PrinterBarcodePlacement FrontClampCameraBarcodeReading
        {
            get
            {
                return this._fieldFrontClampCameraBarcodeReading;
            }

        }

        /// <summary>
        /// Rear barcode placement, read-only, and null when none is loaded.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public PrinterBarcodePlacement RearClampCameraBarcodeReading
        {
            get
            {
                return this._fieldRearClampCameraBarcodeReading;
            }

        }
        /// <summary>
        /// Request to udpate the server association information
        /// </summary>
        protected override void OnUpdatedAssociation()
        {

            // Tells the server that this object's association changed, inside the shared retry
            // loop. Nothing is loaded back afterwards.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling.OnUpdatedAssociation()");

            {
                int nRetry = 0;
                lock (LockObject)
                {
                    // Same bound as the other retry loops: attempts end only when the helper calls
                    // have driven nRetry to the session's maximum.
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // ServerObjectId fills both the first and third argument, and _aid
                                // is whatever a constructor or other code stored earlier.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                // Leaves after a single successful notification so the server is
                                // not told twice.
                                break;  // get out of the while loop

                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            // Errors other than communication faults end the loop at once and
                            // reach the caller.
                            Logger.DoLog("ParameterSetPrinterTooling.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        }

        /// <summary>
        /// Looks up the service channel for this session by contract name. It is not stored, so
        /// every server call in this class resolves it again.
        /// </summary>
        private Contracts.Service.Business.Objects.IParameterSetPrinterTooling GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IParameterSetPrinterTooling>("IParameterSetPrinterTooling", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through IProxy and performs a fresh lookup on each call.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Process a create notification
        /// </summary>
        internal override void ProcessCreateNotification(Notification.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification chooses which of the four fields to create.
            switch ((ProxyAssociationId)notificationCreate.AID_Int)
            {
                // Clamping
                case  ProxyAssociationId.ParameterSetPrinterTooling_m_spClamping:
                    // An instance is created only when the field is empty or still holds OID 0. An
                    // existing object with a non-zero OID is kept, so a repeated notification for
                    // the same association changes nothing.
                    if (this._fieldClamping == null || _fieldClamping.OID_Long == 0)
                    {
                        // The new instance gets this object as parent, so later lookups and
                        // deletes through this class can reach it.
                        this._fieldClamping = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterClamping>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // Support
                case  ProxyAssociationId.ParameterSetPrinterTooling_m_spSupport:
                    if (this._fieldSupport == null || _fieldSupport.OID_Long == 0)
                    {
                        // Same rule for Support: created only when the field is null or holds OID
                        // 0.
                        this._fieldSupport = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardSupport>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // FrontClampCameraBarcodeReading
                case  ProxyAssociationId.ParameterSetPrinterTooling_m_spFrontClampCameraBarcodeReading:
                    if (this._fieldFrontClampCameraBarcodeReading == null || _fieldFrontClampCameraBarcodeReading.OID_Long == 0)
                    {
                        // Front and rear share a type, so the association id is the only thing
                        // that routes the notification to this field.
                        this._fieldFrontClampCameraBarcodeReading = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBarcodePlacement>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // RearClampCameraBarcodeReading
                case  ProxyAssociationId.ParameterSetPrinterTooling_m_spRearClampCameraBarcodeReading:
                    if (this._fieldRearClampCameraBarcodeReading == null || _fieldRearClampCameraBarcodeReading.OID_Long == 0)
                    {
                        // Rear placement, with the same empty-or-zero test.
                        this._fieldRearClampCameraBarcodeReading = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBarcodePlacement>(SessionInstance, notificationCreate, this);
                    }
                    break;

                default:
                    // Association ids this class does not own go to the custom hook. No error is
                    // raised for them here.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }


        /// <summary>
        /// Process 'delete sub-object' notification
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Fields are checked in a fixed order, and the first one whose OID matches is removed,
            // so at most one field is cleared per call. For example, an OID equal to Support's
            // skips Clamping, removes Support from ServerParentNamed, clears the field and returns
            // true.
            if (this._fieldClamping != null && this._fieldClamping.OID_Long == nDeleteSubObjectOid)
            {
                // Without a named server parent the field is still cleared; only the parent
                // bookkeeping is skipped.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldClamping);
                }

                this._fieldClamping = null;
                // Returning true tells the caller that this object handled the delete.
                return true;
            }
            if (this._fieldSupport != null && this._fieldSupport.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    // Support is detached from the named parent before the reference is dropped,
                    // because the field is needed for the call.
                    ServerParentNamed.RemoveSubObject(this._fieldSupport);
                }

                this._fieldSupport = null;
                return true;
            }
            if (this._fieldFrontClampCameraBarcodeReading != null && this._fieldFrontClampCameraBarcodeReading.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldFrontClampCameraBarcodeReading);
                }

                // Front placement cleared; the rear field is untouched even when both hold the
                // same instance type.
                this._fieldFrontClampCameraBarcodeReading = null;
                return true;
            }
            if (this._fieldRearClampCameraBarcodeReading != null && this._fieldRearClampCameraBarcodeReading.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldRearClampCameraBarcodeReading);
                }

                this._fieldRearClampCameraBarcodeReading = null;
                return true;
            }
            // When no field matched, the custom hook decides, and its result is returned as is.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process update notification
        /// </summary>
        internal override void ProcessUpdateNotification(Notification.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one by one in list order, each with its own version number.
            foreach (Notification.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nNewVersion = packet.Version;
                // The property id, not the value type, selects the field. This is what keeps the
                // two barcode placements apart.
                switch ((ProxyPropertyId)packet.PropertyId_Int)
                {
                    // Clamping
                    case ProxyPropertyId.ParameterSetPrinterTooling_Clamping:
                        // NewValue is cast to the field's type. A value of another type throws
                        // InvalidCastException and the remaining packets are skipped, while null
                        // passes the cast.
                        this.SetVersionAndUpdate(ProxyPropertyId.ParameterSetPrinterTooling_Clamping, nNewVersion, ref this._fieldClamping, (PrinterClamping) packet.NewValue);
                        break;
                    // Support
                    case ProxyPropertyId.ParameterSetPrinterTooling_Support:
                        // The field is passed by ref, so SetVersionAndUpdate can replace the
                        // reference itself.
                        this.SetVersionAndUpdate(ProxyPropertyId.ParameterSetPrinterTooling_Support, nNewVersion, ref this._fieldSupport, (PrinterBoardSupport) packet.NewValue);
                        break;
                    // FrontClampCameraBarcodeReading
                    case ProxyPropertyId.ParameterSetPrinterTooling_FrontClampCameraBarcodeReading:
                        this.SetVersionAndUpdate(ProxyPropertyId.ParameterSetPrinterTooling_FrontClampCameraBarcodeReading, nNewVersion, ref this._fieldFrontClampCameraBarcodeReading, (PrinterBarcodePlacement) packet.NewValue);
                        break;
                    // RearClampCameraBarcodeReading
                    case ProxyPropertyId.ParameterSetPrinterTooling_RearClampCameraBarcodeReading:
                        this.SetVersionAndUpdate(ProxyPropertyId.ParameterSetPrinterTooling_RearClampCameraBarcodeReading, nNewVersion, ref this._fieldRearClampCameraBarcodeReading, (PrinterBarcodePlacement) packet.NewValue);
                        break;

                    default:
                        // Unknown property ids go to the custom hook, packet by packet.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region IObject Members

        /// <summary>
        /// Check if the object with specified OID is contained within the sub object hierarchy of this object.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Int32 widens to Int64 without loss, so a negative 32-bit OID stays negative.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Check if the object with specified OID is contained within the sub object hierarchy of this object.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            // Logging wrapper: the search itself is InternalFindObject.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                foundObject = this.InternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                // The error is logged here, and the finally block then logs it again as not found,
                // because foundObject is still null.
                Logger.DoLog("ParameterSetPrinterTooling.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs every outcome, including the return path and the
                // exception path.
                if (foundObject != null)
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Check if the object with specified OID is contained within the complete sub object hierarchy of this object.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            // Widens to the long overload, as the other Int32 variants in this class do.
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Check if the object with specified OID is contained within the complete sub object hierarchy of this object.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            // Same as FindObject, but it uses InternalFindObjectDeep and opens a runtime-context
            // scope, which FindObject does not.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                // The deep variant is used at every level of the recursion, not only for the
                // direct children.
                foundObject = this.InternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            }
            
        }

        /// <summary>
        /// Gets the child server objects located directly and indirectly below the caller.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // Logging wrapper around InternalGetChildServerObjects, which fills the caller's
            // dictionary.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            
        {
            #region check parameters

            // Checked before the try, so the finally line that reads dictServerObjects.Count never
            // runs with a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            #endregion

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count includes any entries the caller placed in the dictionary beforehand, not
                // only those added by this call.
                Logger.DoLog("ParameterSetPrinterTooling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
            }
            

        }

        /// <summary>
        /// Gets the sub objects located directly and indirectly below the caller.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="childObjects">List containing all the child objects.</param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            #region check Parameters

            // Validated here because the recursive helper adds to the list without checking it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            #endregion

            try
            {
                // No runtime-context scope and no result logging here; only failures are logged.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Find the server object with the specified id. The index represents the transaction index.
        /// </summary>
        /// <param name="nServerObjectId">Transaction index of server object.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens to the long overload.
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Find the server object with the specified id. The index represents the transaction index.
        /// </summary>
        /// <param name="nServerObjectId">Transaction index of server object.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, which searches the sub-objects
            // only.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPrinterTooling[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Check if the object with specified OID is contained within the static hierarchy of this object.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of object</param>
        /// <returns>True if referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens to the long overload.
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Check if the object with specified OID is contained within the static hierarchy of this object.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">Oid of object</param>
        /// <returns>True if referenced, otherwise false.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Logging wrapper. The logged result stays false when the inner check throws.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            
        {
            Boolean isRefInHierarchy = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPrinterTooling[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                isRefInHierarchy = this.InternalIsReferencedInHierarchy(nOid);

                return isRefInHierarchy;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("ParameterSetPrinterTooling[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isRefInHierarchy, OID_Long);
            }
            }
            

        }
        #endregion

        #region IUndo Members

        /// <summary>
        /// Reads only the first property of the operation, and any further entries are ignored. The
        /// value passes through OnCustomUndo and is written back into that entry; no field of this
        /// class is assigned here.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            ProxyPropertyId id = undoProperty.Id;
            Object value = undoProperty.Value;

            // None of the four sub-object properties has its own undo branch, so the hook alone
            // decides the value.
            value = OnCustomUndo(id, value);

            undoProperty.Value = value;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Check if the object contains a object with specified OID within its sub object hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            // Widens to the long overload.
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Check if the object contains a object with specified OID within its sub object hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            // Depth-first search: this object first, then for each sub-object its own OID and then
            // its subtree, in the order Clamping, Support, front, rear. The first hit wins. For
            // example, if nOid is the rear placement's OID and no earlier subtree holds it, the
            // rear instance is returned before the custom hook runs.
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // Clamping
                if (this._fieldClamping != null)
                {
                    if (this._fieldClamping.OID_Long == nOid)
                    {
                        return this._fieldClamping;
                    }

                    // The subtree is searched through the internal interface, so no public logging
                    // is added at each level.
                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalFindObject(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Support
                if (this._fieldSupport != null)
                {
                    if (this._fieldSupport.OID_Long == nOid)
                    {
                        return this._fieldSupport;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalFindObject(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // FrontClampCameraBarcodeReading
                if (this._fieldFrontClampCameraBarcodeReading != null)
                {
                    if (this._fieldFrontClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return this._fieldFrontClampCameraBarcodeReading;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalFindObject(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // RearClampCameraBarcodeReading
                if (this._fieldRearClampCameraBarcodeReading != null)
                {
                    if (this._fieldRearClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return this._fieldRearClampCameraBarcodeReading;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalFindObject(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }


                // and now let the derived class find it
                foundObject = OnInternalFindObject(nOid);

                // Null means neither this object, nor any sub-object tree, nor the custom hook
                // found the OID.
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                // Each level logs and rethrows, so one failure deep in the tree appears once for
                // every level on the way up.
                throw;
            }


        }

        /// <summary>
        /// Check if the object contains a object with specified OID within its sub object hierarchy.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            // Widens to the long overload.
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Check if the object contains a object with specified OID within its sub object hierarchy.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="nOid">OID from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            // Same walk and order as InternalFindObject, but the recursion calls
            // InternalFindObjectDeep on each sub-object.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // Clamping
                if (this._fieldClamping != null)
                {
                    if (this._fieldClamping.OID_Long == nOid)
                    {
                        return this._fieldClamping;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalFindObjectDeep(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Support
                if (this._fieldSupport != null)
                {
                    if (this._fieldSupport.OID_Long == nOid)
                    {
                        return this._fieldSupport;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalFindObjectDeep(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // FrontClampCameraBarcodeReading
                if (this._fieldFrontClampCameraBarcodeReading != null)
                {
                    if (this._fieldFrontClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return this._fieldFrontClampCameraBarcodeReading;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalFindObjectDeep(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // RearClampCameraBarcodeReading
                if (this._fieldRearClampCameraBarcodeReading != null)
                {
                    if (this._fieldRearClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return this._fieldRearClampCameraBarcodeReading;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalFindObjectDeep(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }


                // and now let the derived class find it
                foundObject = OnInternalFindObjectDeep(nOid);

                // Returns the custom hook's result when none of the four branches matched.
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }


        }

        /// <summary>
        /// Check if the object contains a server object with specified Id within its sub object hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">Server object id from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            // Widens to the long overload.
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Check if the object contains a server object with specified Id within its sub object hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">Server object id from object to look for.</param>
        /// <returns>Found Object or null if object not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            // Unlike the OID searches, neither this object nor its children are compared directly.
            // Each sub-object's own InternalFindServerObject decides whether it or something below
            // it matches.
            try
            {
                // let our subobjects find it
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // Clamping
                if (this._fieldClamping != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalFindServerObject(nServerObjectId);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Support
                if (this._fieldSupport != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalFindServerObject(nServerObjectId);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // FrontClampCameraBarcodeReading
                if (this._fieldFrontClampCameraBarcodeReading != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalFindServerObject(nServerObjectId);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // RearClampCameraBarcodeReading
                if (this._fieldRearClampCameraBarcodeReading != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalFindServerObject(nServerObjectId);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }


                // and now let the derived class find it
                foundObject = OnInternalFindServerObject(nServerObjectId);

                // Null unless the custom hook finds the server object.
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }



        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary. This object itself
        /// is visited but not added.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // Null fields and resource sub-objects are skipped, together with everything below
            // them.
            try
            {
                // nHierarchyLevel is a value parameter, so the increment is local. If it is called
                // with 2, every sub-object and the custom hook receive 3, and the caller's value
                // is unchanged.
                nHierarchyLevel++;

                // Clamping
                if ((this._fieldClamping != null) && !this._fieldClamping.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Support
                if ((this._fieldSupport != null) && !this._fieldSupport.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // FrontClampCameraBarcodeReading
                if ((this._fieldFrontClampCameraBarcodeReading != null) && !this._fieldFrontClampCameraBarcodeReading.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // RearClampCameraBarcodeReading
                if ((this._fieldRearClampCameraBarcodeReading != null) && !this._fieldRearClampCameraBarcodeReading.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // and now let the derived class do its job
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                // Logged at this level and rethrown, so the failure also surfaces at each level
                // above.
                Logger.DoLog("ParameterSetPrinterTooling.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }


        }

        /// <summary>
        /// Gets the child objects located below the caller.
        /// All object states (objects, types, features) are taken into account to dig deep in the hierarchy.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // This object is added before its children, so the list comes out in pre-order: this
            // set, then the subtrees of Clamping, Support, front and rear, then whatever the hook
            // adds. Sub-objects that are resource or named objects are left out entirely,
            // themselves included.
            try
            {
                childObjects.Add(this);

                // Clamping
                if ((this._fieldClamping != null) && !this._fieldClamping.IsResourceObject && !this._fieldClamping.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalGetChildSubObjects(childObjects);
                }

                // Support
                if ((this._fieldSupport != null) && !this._fieldSupport.IsResourceObject && !this._fieldSupport.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalGetChildSubObjects(childObjects);
                }

                // FrontClampCameraBarcodeReading
                if ((this._fieldFrontClampCameraBarcodeReading != null) && !this._fieldFrontClampCameraBarcodeReading.IsResourceObject && !this._fieldFrontClampCameraBarcodeReading.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalGetChildSubObjects(childObjects);
                }

                // RearClampCameraBarcodeReading
                if ((this._fieldRearClampCameraBarcodeReading != null) && !this._fieldRearClampCameraBarcodeReading.IsResourceObject && !this._fieldRearClampCameraBarcodeReading.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalGetChildSubObjects(childObjects);
                }


                // and now let the derived class do its job
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPrinterTooling.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }




        }


        /// <summary>
        ///  Check if the object with specified OID is contained within the static hierarchy of the sub objects.
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <returns>True if referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // Widens to the long overload.
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        ///  Check if the object with specified OID is contained within the static hierarchy of the sub objects.
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <returns>True if referenced, otherwise false.</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            // Same ordered walk as InternalFindObject, but it answers only whether the OID occurs,
            // and it stops at the first match.
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Clamping
                if (this._fieldClamping != null)
                {
                    if (this._fieldClamping.OID_Long == nOid)
                    {
                        return true;
                    }

                    // A match anywhere in the clamping tree returns true at once; later fields are
                    // not checked.
                    if (((ProxyArch.Interfaces.InternalIObject) this._fieldClamping).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Support
                if (this._fieldSupport != null)
                {
                    if (this._fieldSupport.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject) this._fieldSupport).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // FrontClampCameraBarcodeReading
                if (this._fieldFrontClampCameraBarcodeReading != null)
                {
                    if (this._fieldFrontClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject) this._fieldFrontClampCameraBarcodeReading).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // RearClampCameraBarcodeReading
                if (this._fieldRearClampCameraBarcodeReading != null)
                {
                    if (this._fieldRearClampCameraBarcodeReading.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject) this._fieldRearClampCameraBarcodeReading).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


                // Reached only when neither this object nor any sub-object tree holds nOid. The
                // custom hook's answer is then the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                // Logged at each level and rethrown unchanged.
                Logger.DoLog("ParameterSetPrinterTooling.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }



        }
        #endregion
    }


}
