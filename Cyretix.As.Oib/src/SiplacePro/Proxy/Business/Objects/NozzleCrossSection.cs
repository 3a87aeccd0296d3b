namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Server;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Localization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using NozzleCrossSectionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection;

    [Serializable]
    sealed public partial class NozzleCrossSection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields
        private NozzleCrossSectionShape _fieldShape;
        private double _fieldInnerWidth;
        private double _fieldInnerLength;
        private double _fieldOuterWidth;
        private double _fieldOuterLength;
        private Int32 _fieldSeparationNumber = 2;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This object may be transacted by using contexts.
        /// </summary>
        /// <param name="objShape"> Cross section shape, Body shape assigned to a nozzle cross section.  (0 -- rectangle, 1 -- circle/ellipse, 2 -- user defined). <b>Default:</b> DataContractBizTypes.NozzleCrossSectionShape.Rectangle</param>
        /// <param name="dInnerWidth"> Inner width of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the width of the inner contour;for circle or ellipse, it stands for the 1st diameter of the inner contour.</param>
        /// <param name="dInnerLength"> Inner length of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the length of the inner contour;for circle or ellipse, it stands for the 2nd diameter of the inner contour.(if it iscircle, the two diameters are the same)</param>
        /// <param name="dOuterWidth"> Outer width of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the width of the outer contour;for circle or ellipse, it stands for the 1st diameter of the outer contour.</param>
        /// <param name="dOuterLength"> Outer length of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the length of the outer contour;for circle or ellipse, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)</param>
        /// <param name="nSeparationNumber"> Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first withtwo separations and the second with none. <b>Default:</b> <i>2</i>.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCrossSection(
            Nullable<NozzleCrossSectionShape> objShape,
            Nullable<double> dInnerWidth,
            Nullable<double> dInnerLength,
            Nullable<double> dOuterWidth,
            Nullable<double> dOuterLength,
            Nullable<Int32> nSeparationNumber)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");

            // The transaction scope encloses the lock, so Commit runs only after the lock is
            // released. If an unexpected exception escapes, the scope is disposed without a
            // commit.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // This counter is passed by ref to the helper calls, which advance it on failures.
                // Once it reaches the session's retry maximum, the loop ends.
                int nCommunicationErrors = 0;
                lock (LockObject)
                {
                    // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                    // ping the adapter to check if it's alive.
                    while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // This test is true when the service is alive or the session is still
                            // initializing. In either case the remote call is attempted. Otherwise
                            // the adapter is pinged first, and no create request is sent in that
                            // pass.
                            if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {

                                NozzleCrossSectionData dataContractInput = new NozzleCrossSectionData();
                                // Only arguments that carry a value are copied into the contract.
                                // A null argument leaves that member at whatever the contract type
                                // holds by default, so the server sees "not given" rather than
                                // zero.
                                if (objShape.HasValue) dataContractInput.Shape_Int = (int)objShape.Value;
                                if (dInnerWidth.HasValue) dataContractInput.InnerWidth = dInnerWidth.Value;
                                if (dInnerLength.HasValue) dataContractInput.InnerLength = dInnerLength.Value;
                                if (dOuterWidth.HasValue) dataContractInput.OuterWidth = dOuterWidth.Value;
                                if (dOuterLength.HasValue) dataContractInput.OuterLength = dOuterLength.Value;
                                if (nSeparationNumber.HasValue) dataContractInput.SeparationNumber = nSeparationNumber.Value;

                                // The server's reply is loaded in full, so the OID and every field
                                // come from the server rather than from the arguments. The session
                                // is marked alive only after the create and the load have both
                                // returned without throwing.
                                LoadData(GetChannel().CreateWithInitialData(dataContractInput));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket faults are counted and retried. Any other
                            // exception is logged and rethrown at once, with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The rethrow keeps the original stack trace, and the surrounding
                            // transaction is then disposed uncommitted.
                            Logger.DoLog("NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This object may be transacted by using contexts.
        /// </summary>
        /// <param name="objShape"> Cross section shape, Body shape assigned to a nozzle cross section.  (0 -- rectangle, 1 -- circle/ellipse, 2 -- user defined). <b>Default:</b> DataContractBizTypes.NozzleCrossSectionShape.Rectangle</param>
        /// <param name="dInnerWidth"> Inner width of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the width of the inner contour;for circle or ellipse, it stands for the 1st diameter of the inner contour.</param>
        /// <param name="dInnerLength"> Inner length of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the length of the inner contour;for circle or ellipse, it stands for the 2nd diameter of the inner contour.(if it iscircle, the two diameters are the same)</param>
        /// <param name="dOuterWidth"> Outer width of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the width of the outer contour;for circle or ellipse, it stands for the 1st diameter of the outer contour.</param>
        /// <param name="dOuterLength"> Outer length of a nozzle cross section. <b>Default:</b> <i>0.0</i>.For rectangle, it stands for the length of the outer contour;for circle or ellipse, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)</param>
        /// <param name="nSeparationNumber"> Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first withtwo separations and the second with none. <b>Default:</b> <i>2</i>.</param>
        /// <param name="session">The session.</param>
        public NozzleCrossSection(
            Nullable<NozzleCrossSectionShape> objShape,
            Nullable<double> dInnerWidth,
            Nullable<double> dInnerLength,
            Nullable<double> dOuterWidth,
            Nullable<double> dOuterLength,
            Nullable<Int32> nSeparationNumber,
            Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)");

            // The scope is bound to the given session, so commit and rollback apply only to that
            // session's changes.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                int nCommunicationErrors = 0;
                lock (LockObject)
                {
                    // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                    // ping the adapter to check if it's alive.
                    while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // This is the same alive-or-initializing test as in the single-adapter
                            // constructor. It runs against the session passed in, so each adapter
                            // keeps its own alive flag and retry limit.
                            if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                            {

                                NozzleCrossSectionData dataContractInput = new NozzleCrossSectionData();
                                if (objShape.HasValue) dataContractInput.Shape_Int = (int)objShape.Value;
                                if (dInnerWidth.HasValue) dataContractInput.InnerWidth = dInnerWidth.Value;
                                if (dInnerLength.HasValue) dataContractInput.InnerLength = dInnerLength.Value;
                                if (dOuterWidth.HasValue) dataContractInput.OuterWidth = dOuterWidth.Value;
                                if (dOuterLength.HasValue) dataContractInput.OuterLength = dOuterLength.Value;
                                if (nSeparationNumber.HasValue) dataContractInput.SeparationNumber = nSeparationNumber.Value;

                                // The server reply replaces every local field. That includes the
                                // separation number, whose field initializer of 2 is overwritten
                                // here.
                                LoadData(GetChannel().CreateWithInitialData(dataContractInput));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// OnDeserialization Callback for this observed class
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A deserialized object has no live session. It is bound to the session designated for
            // deserialization before any cache or parent work, because both depend on
            // SessionInstance.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // if it was a resource object add it back to the cache
            if ((_session != null) && IsResourceObject)
            {
                // Resource objects are shared per OID. Putting the deserialized instance back in
                // the static cache lets later lookups by OID find it again.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, once the session and cache entries exist.
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This object may be transacted by using contexts.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCrossSection()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection()");


            int nCommunicationErrors = 0;
            lock (LockObject)
            {
                // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                // ping the adapter to check if it's alive.
                while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No transaction is opened here, unlike the parameterised constructors, so
                        // success leaves through return instead of break and commit.
                        if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            // Create takes no initial values. The server chooses every field, and
                            // LoadData then copies them over the local defaults.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleCrossSection(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This object may be transacted by using contexts.
        /// </summary>
        public NozzleCrossSection(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection()");


            int nCommunicationErrors = 0;
            lock (LockObject)
            {
                // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                // ping the adapter to check if it's alive.
                while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // This is the alive-or-initializing test applied to the given session. A
                        // dead adapter is pinged instead of being called.
                        if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            // The OID and all property values are taken from the server's reply.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleCrossSection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This constructor is called when an automatic object is created from data.  The reference
        /// to the parent object is passed, along with the data that was sent.
        /// </summary>
        internal NozzleCrossSection(NozzleCrossSectionData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // parent
            SetParent(parent, true, true);

            // Loading runs after the parent is set, because LoadData and the cache registration
            // work against the session and parent already in place.
            LoadData(data);

            // This registers the object under its parent's server object, so lookups through the
            // parent can reach it.
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This is called by the Create() method in the parent object when sub object creation is called.
        /// </summary>
        internal NozzleCrossSection(NozzleCrossSectionData data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // parent
            SetParent(parent, false, true);

            LoadData(data);

            // association id
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a new NozzleCrossSection.<br />
        ///
        /// This is called when a create notification comes in and we create the observed object
        /// and do not have all the initial values.   We preset the IsLoaded flag here so Loading
        /// of the entire object never happens.  We don't have all the values so the isloaded
        /// flag needs to be set and isdirty set so loading doesnt wipe out what we set from the
        /// notification.
        /// </summary>
        internal NozzleCrossSection(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // parent
            SetParent(parent, false, true);

            // The object type is set explicitly because no contract data is loaded on this path.
            UpdateObjectType(ObjectType.NozzleCrossSection);


            // A create notification may carry no initial values. The fields then keep their
            // initializers: 0, 0.0 and a separation number of 2.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Values from the notification are applied through the same versioned update path
                // that later server updates use.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // loaded and not dirty
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a new NozzleCrossSection with as little information as possible.  This is
        /// used for transacted objects where the client already the id's.
        /// </summary>
        internal NozzleCrossSection(
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            // parent
            SetParent(parent, false, true);

            // The client already holds the ids on this path, so no data is fetched. Only the type
            // and association are recorded.
            UpdateObjectType(ObjectType.NozzleCrossSection);

            // association id
            _aid = aid;

            // loaded and not dirty
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Public Methods
        
    internal override void LoadDataFromBase(ObjectBase data)
    {
            // Data of any other contract type is ignored without an error.
            NozzleCrossSectionData specificData = data as NozzleCrossSectionData;

            if ((specificData != null))
            {
                LoadData(specificData);
            }
        }

    
    /// <summary>
    /// Loads data from contract object.
    /// 
    /// </summary>
    /// <param name="data">Contract object with the data.</param>
    internal void LoadData(NozzleCrossSectionData data)
    {
        lock (LockObject)
        {
            // don't reload if it's loaded and a resource object - it cannot change
            if (IsLoaded && IsResourceObject)
                return;

            // log it
            Logger.DoLog("Loading NozzleCrossSection with OID: {0}", data.OID_Long);
    
            // The loaded flag stays false while fields are being replaced, and is set back to true
            // only at the end of this method.
            IsLoaded = false;

            // Negative OIDs are temporary client-side ids. When the session has a mapping for one,
            // the server-assigned OID replaces it. An unmapped negative OID is kept as it is.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // Lookup OID
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }

            // oids
            SetOid(data.OID_Long);

            // Base data is loaded before this class's fields, and the object is cached under the
            // OID set just above.
            base.LoadData(data);

            // The cache entry is keyed by the OID after mapping, so temporary and final ids never
            // both point here.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            // Simple Properties
	        _fieldShape = (NozzleCrossSectionShape)data.Shape_Int;
	        // Values are copied straight from the contract with no range checks. A shape integer
	        // outside the enum is kept as an unnamed enum value.
	        _fieldInnerWidth = data.InnerWidth;
	        _fieldInnerLength = data.InnerLength;
	        _fieldSeparationNumber = data.SeparationNumber;
	        _fieldOuterWidth = data.OuterWidth;
	        _fieldOuterLength = data.OuterLength;


            // if it's a resource object, add it to the session
            if (IsResourceObject)
            {
                // Only resource objects also enter the static cache. That entry is what the early
                // return at the top of this method relies on.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }


            UpdateObjectType(ObjectType.NozzleCrossSection);

            // Hook for the partial class. It runs after all standard fields are set and before the
            // object counts as loaded.
            OnLoadDataComplete(data);

            IsLoaded = true;
        }
    }


        /// <summary>
        /// Tells the object to reload itself and all child objects if it is loaded, otherwise, nothing is done.
        /// 
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection.Reload()");


            int nCommunicationErrors = 0;
            lock (LockObject)
            {
                // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                // ping the adapter to check if it's alive.
                while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            // call the method
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // The reload replaces every field, but a loaded resource object is
                            // left unchanged because of the early return in LoadData.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleCrossSection.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Properties
        #region Simple Properties
        /// <summary>
        /// Gets or sets the shape.   Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined). 
        /// </summary>
        /// <value>
        /// The shape.
        /// </value>
        [DefaultValue(NozzleCrossSectionShape.Rectangle)]
        [Documentation("Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public NozzleCrossSectionShape Shape
        {
            get
            {
                return _fieldShape;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldShape.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_Shape_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldShape, PropertyId.NozzleCrossSection_Shape, this);

            		                // The local field changes only after the server has accepted
            		                // the value.
            		                _fieldShape = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:ProxyBizTypes.NozzleCrossSectionShape Shape: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock is released, once the retry loop has ended.
                    transaction.Commit();
                }
			}
        }

        /// <summary>
        /// Gets or sets the inner width.   Inner width of a nozzle cross section. 
        /// </summary>
        /// <value>
        /// The inner width.
        /// </value>
        [DefaultValue(0)]
        [Documentation("Inner width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the inner contour;for ellipse/circle, it stands for the 1st diameter of the inner contour")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InnerWidth
        {
            get
            {
                return _fieldInnerWidth;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldInnerWidth.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_InnerWidth_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldInnerWidth, PropertyId.NozzleCrossSection_InnerWidth, this);

            		                _fieldInnerWidth = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:double InnerWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
			}
        }

        /// <summary>
        /// Gets or sets the inner length.   Inner length of a nozzle cross section. 
        /// </summary>
        /// <value>
        /// The inner length.
        /// </value>
        [DefaultValue(0)]
        [Documentation("Inner length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the inner contour;for ellipse/circle, it stands for the 2nd diameter of the inner contour.(if it is circle, the two diameters are the same)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double InnerLength
        {
            get
            {
                return _fieldInnerLength;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldInnerLength.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_InnerLength_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldInnerLength, PropertyId.NozzleCrossSection_InnerLength, this);

            		                _fieldInnerLength = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:double InnerLength: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
			}
        }

        /// <summary>
        /// Gets or sets the separation number.   Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first withtwo separations and the second with none.
        /// </summary>
        /// <value>
        /// The separation number.
        /// </value>
        [DefaultValue(2)]
        [Documentation("Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first with two separations and the second with none. Default: 2")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 SeparationNumber
        {
            get
            {
                return _fieldSeparationNumber;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldSeparationNumber.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_SeparationNumber_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldSeparationNumber, PropertyId.NozzleCrossSection_SeparationNumber, this);

            		                _fieldSeparationNumber = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:int SeparationNumber: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
			}
        }

        /// <summary>
        /// Gets or sets the outer width.   Outer width of a nozzle cross section. 
        /// </summary>
        /// <value>
        /// The outer width.
        /// </value>
        [DefaultValue(0)]
        [Documentation("Outer width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the outer contour;for ellipse/circle, it stands for the 1st diameter of the outer contour")]
        [Model(true)]
        public double OuterWidth
        {
            get
            {
                return _fieldOuterWidth;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldOuterWidth.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_OuterWidth_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldOuterWidth, PropertyId.NozzleCrossSection_OuterWidth, this);

            		                _fieldOuterWidth = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:double OuterWidth: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
			}
        }

        /// <summary>
        /// Gets or sets the outer length.   Outer length of a nozzle cross section. 
        /// </summary>
        /// <value>
        /// The outer length.
        /// </value>
        [DefaultValue(0)]
        [Documentation("Outer length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the outer contour;for ellipse/circle, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)")]
        [Model(true)]
        public double OuterLength
        {
            get
            {
                return _fieldOuterLength;
            }

            set
            {
        		// if no change, don't bother
        		if (_fieldOuterLength.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int nCommunicationErrors = 0;
                    lock (LockObject)
                    {
                        // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                        // ping the adapter to check if it's alive.
                        while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                                {
                                    // call the method
                                    GetChannel().set_OuterLength_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    // Save the rollback info
                                    RollbackManager.Set(_fieldOuterLength, PropertyId.NozzleCrossSection_OuterLength, this);

            		                _fieldOuterLength = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleCrossSection:double OuterLength: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
			}
        }
        #endregion
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called by the parent whenever the association is updated, so the id can be passed to the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection.OnUpdatedAssociation()");


            int nCommunicationErrors = 0;
            lock (LockObject)
            {
                // if the service is not alive and we are not currently checking if it is alive (prevent re-entr)
                // ping the adapter to check if it's alive.
                while (nCommunicationErrors < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The association id is sent only to a service that is alive or still
                        // initializing. Otherwise the adapter is pinged first.
                        if (!(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
                        {
                            // call the method
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCommunicationErrors);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCommunicationErrors, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleCrossSection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Internal Methods
        #region Channel Creation Methods
        INozzleCrossSection GetChannel()
        {
            // Channels are obtained per session, so objects bound to different adapters talk to
            // their own service.
            return SessionManager.GetChannel<INozzleCrossSection>("INozzleCrossSection", SessionInstance);
        }
        #endregion

        #region IProxy Members

        // get the proxy for the service
        object IProxy.GetProxy()
        {
            // This exposes the same per-session channel that every remote call in this class uses.
            return GetChannel();
        }
        #endregion


        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Get the  associationid of the new object
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // call custom handlers for any events
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The partial class decides whether the deletion applied here.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. Each one updates a single property.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                // The integer id is cast without a check. Ids that are not listed fall through to
                // the custom handler.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.NozzleCrossSection_Shape:
                        // The field is passed by ref with the packet's version, so the helper
                        // decides whether this value replaces the local one. It is not assigned
                        // directly.
                        this.SetVersionAndUpdate<NozzleCrossSectionShape>(PropertyId.NozzleCrossSection_Shape, nVersion, ref _fieldShape, (NozzleCrossSectionShape)updatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_InnerWidth:
                        this.SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_InnerWidth, nVersion, ref _fieldInnerWidth, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_InnerLength:
                        this.SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_InnerLength, nVersion, ref _fieldInnerLength, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_SeparationNumber:
                        // The packet value is unboxed straight to Int32, so it must already be
                        // boxed as that exact type.
                        this.SetVersionAndUpdate<Int32>(PropertyId.NozzleCrossSection_SeparationNumber, nVersion, ref _fieldSeparationNumber, (Int32)updatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_OuterWidth:
                        this.SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_OuterWidth, nVersion, ref _fieldOuterWidth, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.NozzleCrossSection_OuterLength:
                        this.SetVersionAndUpdate<double>(PropertyId.NozzleCrossSection_OuterLength, nVersion, ref _fieldOuterLength, (double)updatePacket.NewValue);
                        break;
                    // Properties declared in the partial class are handled there.
                    default:
                        // If not found in the observed class, check now in extended class
                        // Send custom properties(Defined in the partial class) in for processing
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        #endregion

        #region ProxyGraph Methods
        /// <summary>
        /// Attempts to find an object in the hierarchy by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID to find.</param>
        /// <returns>The object if found or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening from int to long is lossless, so the old overload behaves the same as the
            // long one.
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Attempts to find an object in the hierarchy by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID to find.</param>
        /// <returns>The object if found or null if not found.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            IObject objFoundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                objFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Lookup results are logged even when the search throws, because this runs in
                // finally.
                if (objFoundObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objFoundObject;
        }

        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject objFoundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                objFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objFoundObject;
        }

        /// <summary>
        /// Gets all the child objects from a specific parent at a specific level of hiearchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include objects that are loaded.  (You can get some objects that are loaded while others are not with a get a specific child object call)</param>
        /// <param name="nHierarchyLevel">This is used internally so don't send anything but 0.</param>
        /// <param name="dictServerObjects">A running list of objects.  Internal use only.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                // The null check comes before the try, because the finally logging reads
                // dictServerObjects.Count.
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the total in the shared dictionary, including entries added
                // before this call.
                Logger.DoLog("NozzleCrossSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all the child objects from a specific parent.
        /// </summary>
        /// <param name="childObjects">Objects are returned on this parameter.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                // Checked up front so the internal method can add to the list without testing it.
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID. The dfference between this and FindObject deep is that the OID is checked to see if it is associated with a server object.
        /// </summary>
        /// <param name="nServerObjectId">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID. The dfference between this and FindObject deep is that the OID is checked to see if it is associated with a server object.
        /// </summary>
        /// <param name="nServerObjectId">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objFoundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // Unlike the object lookups, this does not match this object's own OID. The search
                // is left entirely to the hook.
                objFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("NozzleCrossSection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleCrossSection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objFoundObject;
        }


        /// <summary>
        /// This tells the caller whether or not a specific OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>	True if found, False if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// This tells the caller whether or not a specific OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>	True if found, False if not found.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool bIsReferenced = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting NozzleCrossSection[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged from finally, so a failure logs false.
                Logger.DoLog("NozzleCrossSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
            }

            return bIsReferenced;
        }
        #endregion

        #region Internal ProxyGraph Implementation

        #region IUndo Members

        /// <summary>
        /// Undo a property over.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone here. The operation must hold at
            // least one entry.
            UndoProperty item = operation[0];

            PropertyId id = item.Id;
            // The stored value is the one saved by RollbackManager.Set before the change, boxed as
            // the property's own type.
            object data = (object)item.Value;

            switch (id)
            {
                case PropertyId.NozzleCrossSection_Shape:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldShape.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_Shape = _fieldShape;
                    // The unbox must match the boxed enum type saved at set time. Only the local
                    // field is restored; no server call is made.
                    _fieldShape = (NozzleCrossSectionShape)data;
                    data = oldValue_Shape;
                    break;
                case PropertyId.NozzleCrossSection_InnerWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInnerWidth.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_InnerWidth = _fieldInnerWidth;
                    // This is a local restore only. The value was boxed as a double when it was
                    // recorded.
                    _fieldInnerWidth = (double)data;
                    data = oldValue_InnerWidth;
                    break;
                case PropertyId.NozzleCrossSection_InnerLength:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInnerLength.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_InnerLength = _fieldInnerLength;
                    _fieldInnerLength = (double)data;
                    data = oldValue_InnerLength;
                    break;
                case PropertyId.NozzleCrossSection_SeparationNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSeparationNumber.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_SeparationNumber = _fieldSeparationNumber;
                    // The saved value must be a boxed Int32 for this unbox to succeed.
                    _fieldSeparationNumber = (Int32)data;
                    data = oldValue_SeparationNumber;
                    break;
                case PropertyId.NozzleCrossSection_OuterWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOuterWidth.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_OuterWidth = _fieldOuterWidth;
                    _fieldOuterWidth = (double)data;
                    data = oldValue_OuterWidth;
                    break;
                case PropertyId.NozzleCrossSection_OuterLength:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOuterLength.ToString() + "] Orig Value = [" + (data == null ? null : data.ToString()) + "].", "Undo");
                    object oldValue_OuterLength = _fieldOuterLength;
                    _fieldOuterLength = (double)data;
                    data = oldValue_OuterLength;
                    break;
                default:
                    // Undo for properties declared in the partial class is handled there.
                    data = OnCustomUndo(id, data);
                    break;
            }

        }
        #endregion


        /// <summary>
        /// Internal method to find an object in the hierarchy by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID to find.</param>
        /// <returns>The object if found or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Internal method to find an object in the hierarchy by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID to find.</param>
        /// <returns>The object if found or null if not found.</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID wins before any child is searched.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Attempts to find an object in this or any child object by a unique ID.
        /// </summary>
        /// <param name="nOid">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // A deep search also returns this object first when the OID matches.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Internal method to attempts to find an object in this or any child object by a unique ID. The dfference between this and FindObject deep is that the OID is checked to see if it is associated with a server object.
        /// </summary>
        /// <param name="nServerObjectId">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Internal method to attempts to find an object in this or any child object by a unique ID. The dfference between this and FindObject deep is that the OID is checked to see if it is associated with a server object.
        /// </summary>
        /// <param name="nServerObjectId">The unique ID of the object.</param>
        /// <returns>	The found object, or null if not found.</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Internal method to get all the child objects from a specific parent at a specific level of hiearchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include objects that are loaded.  (You can get some objects that are loaded while others are not with a get a specific child object call)</param>
        /// <param name="nHierarchyLevel">This is used internally so don't send anything but 0.</param>
        /// <param name="dictServerObjects">A running list of objects.  Internal use only.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Only the local copy is incremented. Callers start at 0, and each nesting level
                // passes one higher.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal method to get all the child objects from a specific parent.
        /// </summary>
        /// <param name="childObjects">Objects are returned on this parameter.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so parents come before sub-objects in
                // the list.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Internal method to tell the caller whether or not a specific OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>	True if found, False if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Internal method to tell the caller whether or not a specific OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>	True if found, False if not found.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // This object's own OID counts as referenced, without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleCrossSection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }






        #endregion
    }
}
