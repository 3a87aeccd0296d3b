/*
 * Keeps a client-side proxy for a fiducial list: three alignment weights cached locally and a
 * string-keyed dictionary of fiducial placement proxies, with every change pushed to the service
 * through the channel that GetChannel looks up by name. An instance is made in one of two ways:
 * public constructors ask the service to create one, and internal constructors are handed data, a
 * parent or a create notification by other proxy code. All of them either go through LoadData or
 * build the dictionary directly. Service calls in the constructors, setters, Reload and
 * OnUpdatedAssociation share one retry loop that is steered by the session's IsServiceAlive,
 * IsInitializing and MaxNumberOfRetryAttempts. Setters store the old value with the rollback
 * manager so IUndo.Undo can swap it back. Server notifications are routed to the weight fields or
 * to the dictionary, and the Find, Get and IsReferenced members search this object first, then the
 * dictionary, then the custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Non-server proxy object for a fiducial list. It is serializable, and after deserialization
    /// it re-attaches itself to a session through IDeserializationCallback. It exposes its channel
    /// through IProxy and reverts weight changes recorded by the rollback manager through IUndo.
    /// </summary>
    [System.Serializable()]
    public sealed class FiducialList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
        , System.Runtime.Serialization.IDeserializationCallback
        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
        , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Null until LoadData runs or until the association or notification constructor builds it.
        /// Which path creates it decides whether the Adding, Removing and Clearing handlers are
        /// attached, and so whether edits made through the public dictionary are sent to the
        /// service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement> _fieldFiducialPlacements = null;

        /// <summary>
        /// Starts at 50, matching the DefaultValue(50) on AlignWeight; the 50F float literal widens
        /// to exactly 50.0. Afterwards only LoadData, the setter, update notifications and Undo
        /// change it.
        /// </summary>
        private double _fieldAlignWeight = 50F;

        /// <summary>
        /// Same default and the same writers as the plain weight, for the X axis.
        /// </summary>
        private double _fieldAlignWeightX = 50F;

        /// <summary>
        /// Same default and the same writers as the plain weight, for the Y axis.
        /// </summary>
        private double _fieldAlignWeightY = 50F;

        /// <summary>
        /// Creates a new fiducial list on the service with optional initial weights, using the
        /// session obtained by the parameterless base constructor rather than an explicit one. The
        /// flow is: open a transaction scope, retry the create call until it succeeds or the retry
        /// count runs out, load the returned data, and commit.
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Fidu" +
            "cialList(ProxyArch.Session session) if you are connecting to more than one adapt" +
            "er.")]
        public FiducialList(double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY)
        {
            // The start message is only built and logged when debug logging is on. Error logging
            // further down is unconditional.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList(dAlignWeight,dAlignWeightX,dAlignWeightY)");
            }
            // The scope is disposed on every exit. Commit is reached only when the loop ends
            // without an exception, so a rethrown error leaves the scope uncommitted.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
            {
                // The for header has no increment. The count changes only through the ref argument
                // passed to the ReliableChannelHelper calls, and a success leaves the loop by
                // break.
                for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the service is flagged as not alive and the session is not
                        // initializing, this iteration checks liveness instead of calling the
                        // service. The create call is only tried on a later pass once the flag
                        // allows it.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // A fresh data object is sent, and only the weights the caller
                            // supplied are copied into it. A null argument leaves that weight at
                            // whatever the data object starts with; for example, passing (30,
                            // null, null) sends AlignWeight 30 and leaves X and Y untouched.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList objDataFiducialList = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList();
                            if (dAlignWeight.HasValue)
                            {
                                objDataFiducialList.AlignWeight = dAlignWeight.Value;
                            }
                            if (dAlignWeightX.HasValue)
                            {
                                objDataFiducialList.AlignWeightX = dAlignWeightX.Value;
                            }
                            if (dAlignWeightY.HasValue)
                            {
                                objDataFiducialList.AlignWeightY = dAlignWeightY.Value;
                            }
                            // The service returns a base-typed object that is cast to the fiducial
                            // list data type. A wrong type would raise InvalidCastException, which
                            // falls into the general catch, is logged and rethrown.
                            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList)this.GetChannel().CreateWithInitialData(objDataFiducialList));
                            // A successful round trip marks the service alive, so later calls in
                            // this session skip the liveness check.
                            base.SessionInstance.IsServiceAlive = true;
                            // Break rather than return, so execution falls through to the commit
                            // after the loop.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException objException)
                    {
                        // Communication faults are not rethrown here. The helper gets the retry
                        // count by reference and the loop tries again while the count is below the
                        // session limit.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException objException)
                    {
                        // Socket errors take the same retry path as communication faults.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                    }
                    catch (System.Exception objException)
                    {
                        // Any other exception is logged with its constructor signature and
                        // rethrown unchanged, which ends construction without committing the
                        // scope.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList(double? dAlignWeight,double? dAlignWeightX,double? dAlignWeightY): Got" +
                                " exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                        throw;
                    }
                }
                // Only reached after a successful break or after the retry limit is hit, never
                // after a rethrow.
                trans.Commit();
            }
        }

        /// <summary>
        /// Same create-with-initial-weights flow as the obsolete overload, but the base class is
        /// bound to the given session. The SessionInstance values used below therefore come from
        /// that session.
        /// </summary>
        public FiducialList(double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList(dAlignWeight,dAlignWeightX,dAlignWeightY)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
            {
                for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList objDataFiducialList = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList();
                            if (dAlignWeight.HasValue)
                            {
                                objDataFiducialList.AlignWeight = dAlignWeight.Value;
                            }
                            if (dAlignWeightX.HasValue)
                            {
                                objDataFiducialList.AlignWeightX = dAlignWeightX.Value;
                            }
                            if (dAlignWeightY.HasValue)
                            {
                                objDataFiducialList.AlignWeightY = dAlignWeightY.Value;
                            }
                            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList)this.GetChannel().CreateWithInitialData(objDataFiducialList));
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException objException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException objException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                    }
                    catch (System.Exception objException)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList(double? dAlignWeight,double? dAlignWeightX,double? dAlignWeightY, Pro" +
                                "xyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Runs after the runtime deserializes the object graph. It points the object at the
        /// deserialization session first, because the cache registration that follows reads
        /// base._session. Only then are parent links restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the static non-server cache, keyed by their OID.
            // A null session skips registration.
            if (base._session != null && this.IsResourceObject)
            {
                base._session.ObjectCache.AddStaticNonServer(base.OID, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Parameterless create against the session chosen by the base constructor. Unlike the
        /// weighted overloads, it opens no transaction scope and asks the service for a default
        /// object, so the weights come from the service's returned data.
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use Fidu" +
            "cialList(ProxyArch.Session session) if you are connecting to more than one adapt" +
            "er.")]
        public FiducialList()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList()");
            }
            for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // Create() returns a base-typed object that is cast and loaded. Return
                        // exits both the loop and the constructor at once because there is nothing
                        // to commit.
                        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList)this.GetChannel().Create());
                        base.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Exception objException)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as the parameterless create, but bound to an explicit session. This is the form
        /// that names the session rather than relying on the base default.
        /// </summary>
        public FiducialList(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList()");
            }
            for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList)this.GetChannel().Create());
                        base.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Exception objException)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps service data that is already loaded under a parent. It passes true as the second
        /// SetParent flag, where the association-id overloads pass false. Parent is set before
        /// LoadData and the cache call comes last, so the object is registered as a sub-object of
        /// the parent only after its OID is known.
        /// </summary>
        internal FiducialList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the data-and-parent overload, but records which association of the parent holds
        /// this object. The id is assigned after LoadData, and OnUpdatedAssociation later sends it
        /// to the service.
        /// </summary>
        internal FiducialList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification without calling the service. The base
        /// constructor receives the notification, and any update packet it carries is applied
        /// before the dictionary exists. That order is harmless because ProcessUpdateNotification
        /// only writes the weight fields or calls the custom hook.
        /// </summary>
        internal FiducialList(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialList);
            if ((notificationCreate.NotificationUpdate != null))
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The placement dictionary is built directly here because LoadData is never called on
            // this path. The one-entry list holding false is handed to the DictionaryProxy
            // constructor as given.
            System.Collections.Generic.List<bool> preSetDict_FiducialPlacements = new System.Collections.Generic.List<bool>();
            preSetDict_FiducialPlacements.Add(false);
            _fieldFiducialPlacements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements, false, preSetDict_FiducialPlacements);
            // The three handlers make the dictionary send adds, removals and clears to the
            // service. Without them, edits through FiducialPlacements would stay local.
            _fieldFiducialPlacements.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
            _fieldFiducialPlacements.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
            _fieldFiducialPlacements.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
            // The object is marked loaded without running LoadData. Its weights are therefore the
            // field defaults unless the notification's update packets changed them.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty placement list attached to a parent association without any service
        /// call or data. The weights stay at 50 and the dictionary starts empty with its service
        /// handlers attached.
        /// </summary>
        internal FiducialList(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialList);
            System.Collections.Generic.List<bool> preSetDict_FiducialPlacements = new System.Collections.Generic.List<bool>();
            preSetDict_FiducialPlacements.Add(false);
            _fieldFiducialPlacements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements, false, preSetDict_FiducialPlacements);
            _fieldFiducialPlacements.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
            _fieldFiducialPlacements.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
            _fieldFiducialPlacements.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
            _aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used with base-typed data. It uses an as-cast, so null input or data of
        /// another type is ignored silently instead of throwing.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList derivedData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList);
            if ((derivedData != null))
            {
                this.LoadData(derivedData);
            }
        }

        /// <summary>
        /// Copies service data into this proxy under the object's lock. It either builds the
        /// placement dictionary for the first time or merges the incoming entries into the existing
        /// one. IsLoaded stays false while loading is under way and becomes true only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data)
        {
            lock (this.LockObject) {
                // Resource objects load once. A second call on an already loaded resource returns
                // without touching fields or the dictionary.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FiducialList with OID: {0}", data.OID);
                this.IsLoaded = false;
                // Negative OIDs are provisional ids. If the session has recorded a mapping for
                // one, the mapped id is written back into the data object too; for example -5 with
                // MapOids[-5] = 1200 loads as 1200. An unmapped negative id is kept as is.
                if ((data.OID < 0))
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is fixed before base.LoadData and before cache registration, so the
                // newly-created cache entry is keyed by the final id rather than the provisional
                // one.
                this.SetOid(data.OID);
                base.LoadData(data);
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
                // Weights are overwritten from the data unconditionally. This path records nothing
                // with the rollback manager and makes no service call.
                _fieldAlignWeight = data.AlignWeight;
                _fieldAlignWeightX = data.AlignWeightX;
                _fieldAlignWeightY = data.AlignWeightY;
                // First load: the dictionary does not exist yet, so it is created and filled
                // straight from the data.
                if ((_fieldFiducialPlacements == null))
                {
                    System.Collections.Generic.List<bool> preSetDict_FiducialPlacements = new System.Collections.Generic.List<bool>();
                    preSetDict_FiducialPlacements.Add(false);
                    // A resource object's dictionary is built without an association id and
                    // without the service handlers, so changes made through it are not sent to the
                    // service by this class.
                    if (this.IsResourceObject)
                    {
                        _fieldFiducialPlacements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, this, false, preSetDict_FiducialPlacements);
                    }
                    else
                    {
                        _fieldFiducialPlacements = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements, false, preSetDict_FiducialPlacements);
                        _fieldFiducialPlacements.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsAdding);
                        _fieldFiducialPlacements.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsRemoving);
                        _fieldFiducialPlacements.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnFiducialPlacementsClearing);
                    }
                    // A null placement map on first load leaves the new dictionary empty.
                    if ((data.FiducialPlacements != null))
                    {
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> keyValuePair in data.FiducialPlacements)
                        {
                            string key = keyValuePair.Key;
                            string newKeyFiducialPlacements = key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement dataValueFiducialPlacements = keyValuePair.Value;
                            // Each data placement is turned into a proxy through
                            // GetOrCreateNonserver, which is given the dictionary as its owner and
                            // the placements association id. AddInternal is used rather than the
                            // public add, so the Adding handler is not triggered and no service
                            // call is made.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement newValueFiducialPlacements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, dataValueFiducialPlacements, _fieldFiducialPlacements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements, false);
                            _fieldFiducialPlacements.AddInternal(newKeyFiducialPlacements, newValueFiducialPlacements);
                        }
                    }
                }
                else
                {
                    // Later loads merge instead of rebuilding, so the existing dictionary object
                    // and its handlers are kept. The helper returns the entries to drop and,
                    // through its out parameter, the keys whose values should be replaced.
                    if ((data.FiducialPlacements != null))
                    {
                        System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> itemsToAdd;
                        System.Collections.Generic.Dictionary<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement> itemsToRemove;
                        itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement>(_fieldFiducialPlacements, data.FiducialPlacements, out itemsToAdd);
                        foreach (System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement> keyValuePair in data.FiducialPlacements)
                        {
                            string key = keyValuePair.Key;
                            string newKeyFiducialPlacements = key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement dataKeyValueFiducialPlacements = keyValuePair.Value;
                            // A proxy is resolved for every incoming entry, including keys that
                            // end up unchanged.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement newValueFiducialPlacements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, dataKeyValueFiducialPlacements, _fieldFiducialPlacements, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements, false);
                            // This item is not in our list. Add.
                            if (!_fieldFiducialPlacements.ContainsKey(newKeyFiducialPlacements))
                            {
                                _fieldFiducialPlacements.AddInternal(newKeyFiducialPlacements, newValueFiducialPlacements);
                            }
                            else
                            {
                                // If value is in the list. Remove it first.
                                if (itemsToAdd.ContainsKey(newKeyFiducialPlacements))
                                {
                                    // A key that is present and listed in itemsToAdd is replaced
                                    // in two steps, remove then add, both internal, so the service
                                    // handlers stay silent. A present key not listed keeps its
                                    // current proxy; for example, with existing {A, B} and
                                    // incoming {B, C}, C is added and B is swapped only if the
                                    // helper listed it.
                                    _fieldFiducialPlacements.RemoveInternal(newKeyFiducialPlacements);
                                    _fieldFiducialPlacements.AddInternal(newKeyFiducialPlacements, newValueFiducialPlacements);
                                }
                            }
                        }
                        // Removals run after all additions and replacements, so a key is never
                        // removed and then re-added within the same merge.
                        foreach(System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement> itemToRemove in itemsToRemove)
                        {
                            _fieldFiducialPlacements.RemoveInternal(itemToRemove.Key);
                        }
                        // A second pass over the removed entries re-parents each non-null proxy to
                        // the dictionary and registers it again as a sub-object. It has to run
                        // after the removal loop above.
                        foreach(System.Collections.Generic.KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement> itemToRemove in itemsToRemove)
                        {
                            if((itemToRemove.Value != null))
                            {
                                itemToRemove.Value.SetParent(_fieldFiducialPlacements, false, true);
                                itemToRemove.Value.AddToServerObjectSubObjectCache(_fieldFiducialPlacements);
                            }
                        }
                    }
                    else
                    {
                        // On a reload, a null placement map empties the dictionary without
                        // notifying the service. On first load, the same null just leaves it
                        // empty.
                        _fieldFiducialPlacements.ClearInternal();
                    }
                }
                // Resource objects are also placed in the static non-server cache, and this
                // happens on every load that gets past the early return.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialList);
                // The completion hook runs while IsLoaded is still false and the lock is still
                // held. The flag flips only after the hook returns without throwing.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state from the service using this object's OID, parent id and server
        /// object id, then merges it through LoadData. It uses the same retry loop as the
        /// constructors, but without a transaction scope.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList.Reload()");
            }
            for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // For a resource object that is already loaded, LoadData returns early, so
                        // the fetched data is discarded.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList data = this.GetChannel().Reload(base.OID, base.ParentId, base.ServerObjectId);
                        this.LoadData(data);
                        base.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Exception objException)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                    throw;
                }
            }
        }

        /// <summary>
        /// Raised by the dictionary before a public add. It checks that the added value belongs to
        /// this object's session, then sends the key and the value's OID to the service inside a
        /// transaction scope. A failed call throws past Commit, which is expected to block the add.
        /// </summary>
        private int OnFiducialPlacementsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int newOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                // The key and value are cast directly. A non-string key or a value that is not a
                // FiducialPlacement proxy throws InvalidCastException before any service call.
                this.GetChannel().FiducialPlacementsAdd(base.OID, base.ParentId, base.ServerObjectId, ((string)(args.Key)), ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)(args.Value)).OID);
                trans.Commit();
            }
            // Always returns -1; nothing in this handler assigns a new OID.
            return newOid;
        }

        /// <summary>
        /// Raised before a public remove. It tells the service to drop the entry by key only,
        /// inside its own transaction scope, and always returns -1.
        /// </summary>
        private int OnFiducialPlacementsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int newOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                this.GetChannel().FiducialPlacementsRemove(base.OID, base.ParentId, base.ServerObjectId, ((string)(args.Key)));
                trans.Commit();
            }
            return newOid;
        }

        /// <summary>
        /// Raised before a public clear. It sends one clear call for the whole dictionary rather
        /// than one remove per key, and always returns -1.
        /// </summary>
        private int OnFiducialPlacementsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int newOid = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                this.GetChannel().FiducialPlacementsClear(base.OID, base.ParentId, base.ServerObjectId);
                trans.Commit();
            }
            return newOid;
        }

        /// <summary>
        /// Read-only access to the placement dictionary. It is null before LoadData or the
        /// association constructors have run, and the same instance is kept across reloads.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This object property links to the FiducialPlacementCollection, which lists locatio" +
            "ns of board, panel, local, screen fiducials and inkspots in the context of a Fi" +
            "ducialList.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FiducialPlacement", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement> FiducialPlacements
        {
            get
            {
                return _fieldFiducialPlacements;
            }
        }

        /// <summary>
        /// Weight stored as a percentage between 0 and 100. The setter sends the value to the
        /// service before changing the local field, so a failed call leaves the field and the
        /// rollback history unchanged.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("To be hidden.  Sometimes a board and its corresponding screen image do not align" +
            " exactly because they are not the exact same dimensions, a result of screen str" +
            "etch or low quality boards.  AlignWeight helps align normal-sized board and scre" +
            "en images in 2 fiducial mode by working with corresponding board/screen fiducial" +
            " locations where the best alignment occurs.Note: Two fiducial mode refers to the" +
            " process during which a printer\'s vision system examines 2 board fiducials in co" +
            "njunction with their 2 corresponding screen fiducials. Set alignment weighting a" +
            "t 100% where the best alignment occurs at fiducial 1.  Set alignment weighting at" +
            " 0% where the best alignment occurs at fiducial 2.  Use in between percentages w" +
            "hen best alignment occurs between the fiducials.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double AlignWeight
        {
            get
            {
                return _fieldAlignWeight;
            }
            set
            {
                // Equals rather than == on double, so setting NaN when the field is already NaN
                // also returns early without a service call.
                if(_fieldAlignWeight.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The service call goes first. The rollback entry and the field
                                // update happen only if it returns, which keeps the local value in
                                // step with the server.
                                this.GetChannel().set_AlignWeight(base.OID, base.ParentId, base.ServerObjectId, ((double)(value)));
                                // The old value is recorded before it is overwritten. This is what
                                // IUndo.Undo later receives for this property id.
                                base.RollbackManager.Set(_fieldAlignWeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeight, this);
                                _fieldAlignWeight = value;
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Exception objException)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList:double AlignWeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                    // Also reached when the retry limit ends the loop without a service call; in
                    // that case the field keeps its old value.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Same write path as AlignWeight for the X-axis weight: equality short-circuit, service
        /// call, rollback record, local update, then commit.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sometimes a board and its corresponding screen image do not align exactly beca" +
            "use they are not the exact same dimensions, a result of screen stretch or low qu" +
            "ality boards.  AlignWeightX helps align large board and screen images along the " +
            "board\'s x axis in 3 fiducial mode by working with corresponding board/screen loc" +
            "ations where the best alignment occurs.Note: In 3 fiducial mode, the printer vis" +
            "ion system examines 3 board fiducials in conjunction with their 3 corresponding " +
            "screen fiducials.  0%X 0%Y indicates best alignment occurs at the board\'s bottom" +
            " left corner.   50%X 50%Y indicates best alignment occurs at the center of the b" +
            "oard.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double AlignWeightX
        {
            get
            {
                return _fieldAlignWeightX;
            }
            set
            {
                if(_fieldAlignWeightX.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Service first, then rollback entry, then field, in the same
                                // order and for the same reason as the plain weight.
                                this.GetChannel().set_AlignWeightX(base.OID, base.ParentId, base.ServerObjectId, ((double)(value)));
                                base.RollbackManager.Set(_fieldAlignWeightX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightX, this);
                                _fieldAlignWeightX = value;
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Exception objException)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList:double AlignWeightX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Same write path as AlignWeight for the Y-axis weight. Its rollback entry is keyed by the
        /// Y property id, so Undo can tell the three weights apart.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sometimes a board and its corresponding screen image do not align exactly beca" +
            "use they are not the exact same dimensions, a result of screen stretch or low qu" +
            "ality boards.  AlignWeightY helps align large board and screen images along the " +
            "board\'s y axis in 3 fiducial mode by working with corresponding board/screen loc" +
            "ations where the best alignment occurs.Note: In 3 fiducial mode, the printer vis" +
            "ion system examines 3 board fiducials in conjunction with their 3 corresponding " +
            "screen fiducials.  0%X 0%Y indicates best alignment occurs at the board\'s bottom" +
            " left corner.   50%X 50%Y indicates best alignment occurs at the center of the b" +
            "oard.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double AlignWeightY
        {
            get
            {
                return _fieldAlignWeightY;
            }
            set
            {
                if(_fieldAlignWeightY.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // Service first, then rollback entry, then field, in the same
                                // order as the other weight setters.
                                this.GetChannel().set_AlignWeightY(base.OID, base.ParentId, base.ServerObjectId, ((double)(value)));
                                base.RollbackManager.Set(_fieldAlignWeightY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightY, this);
                                _fieldAlignWeightY = value;
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException objException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                        }
                        catch (System.Exception objException)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList:double AlignWeightY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the service that the association holding this object changed, sending the stored
        /// association id as an int. It retries in the same way as the other service calls and
        /// leaves local state unchanged.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList.OnUpdatedAssociation()");
            }
            for (int nRetryCount = 0; nRetryCount < base.SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // The association id is the value set by the association constructors. For
                        // objects built without one, the field's existing value is sent.
                        this.GetChannel().AssociationChanged_Int(base.ServerObjectId, base.ParentId, base.ServerObjectId, ((int)(_aid)));
                        base.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException objException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, objException, base.SessionInstance);
                }
                catch (System.Exception objException)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is looked up by the contract name on every call instead of being cached in a
        /// field, so it always follows this object's current session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialList GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialList>("IFiducialList", this.SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation that exposes the same per-session channel as a plain
        /// object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// The notification's integer association id is cast to the enum. Only the placements
        /// association is forwarded to the dictionary; every other id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId eAssociationIdNotification = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
            if ((eAssociationIdNotification == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialList_m_spFiducialPlacements))
            {
                _fieldFiducialPlacements.ProcessCreateNotification(notificationCreate);
                return;
            }
            this.OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The dictionary gets the first chance to claim the deleted sub-object. The custom hook is
        /// asked only when the dictionary returns false.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if ((_fieldFiducialPlacements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true))
            {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. The three weight ids update their fields through
        /// SetVersionAndUpdate with the packet's version; any other id is passed to the custom
        /// hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)))
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeight:
                        // NewValue is unboxed straight to double, so a packet carrying any other
                        // boxed type throws InvalidCastException and stops processing of the
                        // remaining packets.
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeight, nVersion, ref _fieldAlignWeight, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightX, nVersion, ref _fieldAlignWeightX, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightY, nVersion, ref _fieldAlignWeightY, ((double)(packet.NewValue)));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. It rethrows any failure after logging it with
        /// this object's OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList[{1}]:FindObject({0})", nOid, this.OID);
            }
            try
            {
                newObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when the search throws. In that case
                // newObject is still null, so "did not find" is logged before the exception
                // propagates.
                if ((newObject != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{2}].FindObject({0}) found object type: {1}", nOid, newObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return newObject;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep with the same found/not-found logging in
        /// finally.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try
            {
                newObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if ((newObject != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, newObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return newObject;
        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary. A null dictionary
        /// is rejected before anything is logged or searched.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if ((dictServerObjects == null))
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                // Logs the dictionary's count after the walk, including when the walk threw. The
                // count includes entries the caller put in beforehand.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects this object and its sub-objects into the caller's list. A null list throws
        /// ArgumentNullException before the walk starts.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject with the same found/not-found logging in
        /// finally.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try
            {
                newObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if ((newObject != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, newObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return newObject;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The result, false if the check
        /// threw, is logged from finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialList[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try
            {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID);
            }
            return retVal;
        }

        /// <summary>
        /// Reverts one recorded weight change. Only the first property in the operation is read,
        /// and the matching field is set back to the stored value without any service call.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undo = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undo.Id;
            object origValue = undo.Value;
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeight:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldAlignWeight + ("] Orig Value = [" + (origValue + "].")))))))))), "Undo");
                    object tmpValAlignWeight = _fieldAlignWeight;
                    // The stored value is unboxed to double, so the rollback entry for a weight
                    // must hold a boxed double.
                    _fieldAlignWeight = ((double)(origValue));
                    origValue = tmpValAlignWeight;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldAlignWeightX + ("] Orig Value = [" + (origValue + "].")))))))))), "Undo");
                    object tmpValAlignWeightX = _fieldAlignWeightX;
                    _fieldAlignWeightX = ((double)(origValue));
                    origValue = tmpValAlignWeightX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialList_AlignWeightY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (this.ObjectTypeName 
                                    + ("] OID [" 
                                    + (this.OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldAlignWeightY + ("] Orig Value = [" + (origValue + "].")))))))))), "Undo");
                    object tmpValAlignWeightY = _fieldAlignWeightY;
                    _fieldAlignWeightY = ((double)(origValue));
                    origValue = tmpValAlignWeightY;
                    break;
                default:
                    // Property ids other than the three weights are passed to the custom undo
                    // hook.
                    origValue = this.OnCustomUndo(propertyId, origValue);
                    break;
            }
        }

        /// <summary>
        /// Search order is: this object by OID, then anything inside the placement dictionary, then
        /// the dictionary itself by its own OID, and finally the custom hook. The first match wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if ((base.OID == nOid))
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
                if ((_fieldFiducialPlacements != null))
                {
                    newObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalFindObject(nOid);
                    if ((newObject != null))
                    {
                        return newObject;
                    }
                    // The dictionary's own OID is checked only after its contents, so a placement
                    // with the same id would be returned first.
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).OID == nOid))
                    {
                        return _fieldFiducialPlacements;
                    }
                }
                newObject = this.OnInternalFindObject(nOid);
                return newObject;
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but the dictionary is asked through its deep search.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                if ((base.OID == nOid))
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
                if ((_fieldFiducialPlacements != null))
                {
                    newObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalFindObjectDeep(nOid);
                    if ((newObject != null))
                    {
                        return newObject;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).OID == nOid))
                    {
                        return _fieldFiducialPlacements;
                    }
                }
                newObject = this.OnInternalFindObjectDeep(nOid);
                return newObject;
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID searches, this one does not compare against this object. Only the
        /// dictionary's contents and then the custom hook are searched by server object id.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject newObject = null;
                if ((_fieldFiducialPlacements != null))
                {
                    newObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalFindServerObject(nServerObjectId);
                    if ((newObject != null))
                    {
                        return newObject;
                    }
                }
                newObject = this.OnInternalFindServerObject(nServerObjectId);
                return newObject;
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Adds the server objects found under the placement dictionary, then whatever the custom
        /// hook adds. A dictionary that is itself a resource object is skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before going down, so a call made with 0 passes 1 to
                // the dictionary and to the hook.
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldFiducialPlacements != null) 
                            && (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).IsResourceObject != true)))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                // The dictionary's sub-objects are collected only when it is neither a resource
                // object nor a named object. Otherwise just this object and what the hook adds are
                // collected.
                if (((_fieldFiducialPlacements != null) 
                            && (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).IsResourceObject != true)
                            && (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).IsNamedObject != true)))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// True if the id is this object, anything under the placement dictionary, or the
        /// dictionary itself. Otherwise the answer comes from the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if ((base.OID == nOid))
                {
                    return true;
                }
                if ((_fieldFiducialPlacements != null))
                {
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducialPlacements)).InternalIsReferencedInHierarchy(nOid) == true))
                    {
                        return true;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducialPlacements)).OID == nOid))
                    {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception objException)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialList.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, objException);
                throw;
            }
        }
    }
}
