/*
 * Keeps a client-side copy of a shape barcode description held by a remote service: five numeric
 * settings, three strings and three sub-objects (a VisionSystemBarcode, a FiducialBarcodeFilter
 * list and a FiducialBarcodeCondition). Public constructors create the object remotely and pass
 * the returned contract data to LoadData, while internal constructors build it from data or
 * notifications already received. Each setter sends the value through GetChannel, records the old
 * value with RollbackManager, and then updates the field, so IUndo.Undo can restore it locally.
 * Notifications patch fields directly, and the Find and GetChild methods search the three
 * sub-objects depth first.
 */
using System;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Implementation of FidShapeBarcode.
    /// <p><p>Description of a "Shape" barcode object in SIPLACE Vision. Similar to
    /// "Font" barcode except that each register is a shape instead of characters.</p></p>
    /// </summary>
    [Serializable()]
    public sealed class FidShapeBarcode : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Composite sub-object with no public setter. LoadData reloads it in place when the OID
        /// and object type match the incoming data, and otherwise replaces it. Create notifications
        /// fill it only while it is null or has OID 0, and a matching delete notification sets it
        /// to null.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode _fieldVisionSystemBarcode;
        /// <summary>
        /// Width, Length, SizeTolX, SizeTolY and ModuleSize are cached in this field and the next
        /// four. Setters overwrite them only after the server call returns. LoadData, update
        /// notifications and Undo assign them without contacting the server.
        /// </summary>
        private double _fieldWidth;
        private double _fieldLength;
        private double _fieldSizeTolX;
        private double _fieldSizeTolY;
        private double _fieldModuleSize;
        /// <summary>
        /// Can hold null when the contract data carries none. LoadData, Undo and update packets
        /// assign it without any check.
        /// </summary>
        private string _fieldType;
        /// <summary>
        /// Stays null until LoadData, the notification constructor or the association-id
        /// constructor creates it. Once it exists, LoadData keeps the same instance and only
        /// resynchronises its elements. ProcessCreateNotification and
        /// ProcessDeleteSubObjectNotification dereference it without a null check, so it must exist
        /// before they run.
        /// </summary>
        private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> _fieldBarcodeFilters;
        /// <summary>
        /// Like Type, OutputFormat and the Reserved field below are filled from contract data,
        /// update packets and Undo, as well as from their setters.
        /// </summary>
        private string _fieldOutputFormat;
        private string _fieldReserved;
        /// <summary>
        /// Condition sub-object. Unlike VisionSystemBarcode it has a public setter, which
        /// re-parents the assigned object, and Undo re-parents a restored one in the same way.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition _fieldConditions;

        #region Constructors

        /// <summary>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode(System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dModuleSize, string strType, string strOutputFormat, string strReserved)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
            }
            // The whole create runs inside one TransactionScope. Commit is reached only once the
            // retry loop has ended, and any exception rethrown from the loop leaves the using
            // block without it.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The for header has no increment step. i advances only through the ref arguments
                // given to ForceCheckAlive and HandleCommunicationError, so those helpers decide
                // how many attempts are spent, while a successful create leaves by break.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // While the session is marked dead and is not initialising, no create is
                        // attempted: ForceCheckAlive is called and the loop restarts. The service
                        // call below therefore runs only once the session is seen alive or is
                        // still initialising.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // A fresh contract object is filled on each attempt, so a retry after a
                        // communication error resends the same values.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode bizContractData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode();
                        // Only arguments that carry a value are copied, and a null argument leaves
                        // the contract object's own initial value. For example, passing 4.0 for
                        // dWidth and null for everything else sends Width 4.0 and leaves every
                        // other member untouched.
                        if (dWidth.HasValue)
                        {
                            bizContractData.Width = dWidth.Value;
                        }
                        if (dLength.HasValue)
                        {
                            bizContractData.Length = dLength.Value;
                        }
                        if (dSizeTolX.HasValue)
                        {
                            bizContractData.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue)
                        {
                            bizContractData.SizeTolY = dSizeTolY.Value;
                        }
                        if (dModuleSize.HasValue)
                        {
                            bizContractData.ModuleSize = dModuleSize.Value;
                        }
                        // Strings are skipped only when null; an empty string is copied and sent.
                        if (strType != null)
                        {
                            bizContractData.Type = strType;
                        }
                        if (strOutputFormat != null)
                        {
                            bizContractData.OutputFormat = strOutputFormat;
                        }
                        if (strReserved != null)
                        {
                            bizContractData.Reserved = strReserved;
                        }
                        // The server returns the created object's contract data, and LoadData
                        // turns it into the local fields, OID and sub-objects. Nothing is set
                        // locally before this call succeeds.
                        LoadData(GetChannel().CreateWithInitialData(bizContractData));
                        // Reaching this line means the call succeeded, so the session is marked
                        // alive again for later callers.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication failures are not rethrown here. The helper receives the
                        // counter by reference, and the loop tries again while i stays below
                        // MaxNumberOfRetryAttempts.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other exception is logged at error level and rethrown unchanged,
                        // which ends the retry loop at once without Commit.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// </summary>
        public FidShapeBarcode(System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dModuleSize, string strType, string strOutputFormat, string strReserved, ProxyArch.Objects.Session session)
            : base(session)
        {
            // This constructor follows the same create path as the obsolete overload, except that
            // base(session) binds the object to the given session. SessionInstance, the retry
            // limit and the channel below all come from that session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
            }
            // The transaction is opened on the supplied session's SessionInstance, so the create
            // and its Commit stay within that session.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Example: new FidShapeBarcode(10.0, null, 0.5, 0.5, null, "A", null,
                        // null, session) sets Width, SizeTolX, SizeTolY and Type on this contract
                        // object. Length, ModuleSize, OutputFormat and Reserved stay as the
                        // contract type initialises them.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode bizContractData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode();
                        if (dWidth.HasValue)
                        {
                            bizContractData.Width = dWidth.Value;
                        }
                        if (dLength.HasValue)
                        {
                            bizContractData.Length = dLength.Value;
                        }
                        if (dSizeTolX.HasValue)
                        {
                            bizContractData.SizeTolX = dSizeTolX.Value;
                        }
                        if (dSizeTolY.HasValue)
                        {
                            bizContractData.SizeTolY = dSizeTolY.Value;
                        }
                        if (dModuleSize.HasValue)
                        {
                            bizContractData.ModuleSize = dModuleSize.Value;
                        }
                        if (strType != null)
                        {
                            bizContractData.Type = strType;
                        }
                        if (strOutputFormat != null)
                        {
                            bizContractData.OutputFormat = strOutputFormat;
                        }
                        if (strReserved != null)
                        {
                            bizContractData.Reserved = strReserved;
                        }
                        // LoadData runs while the transaction is still open, so the cache
                        // registration it performs happens before Commit.
                        LoadData(GetChannel().CreateWithInitialData(bizContractData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Socket errors are handled exactly like CommunicationException and share
                        // the same attempt counter.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs after the loop and inside the using block, which disposes the
                // transaction afterwards.
                transaction.Commit();
            }
        }

        #endregion
        #region Private Implements

        /// <summary>
        /// Called after the Width setter has left its transaction. Like the other scalar-property
        /// hooks below, it calls BusinessRuleReload, whereas the list hooks further down ask the
        /// session to reload this object on commit instead.
        /// </summary>
        private void OnBusinessRuleCheckSetWidth()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetLength()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolX()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolY()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// The ModuleSize, Type, OutputFormat, Reserved and Conditions hooks follow the same
        /// one-line pattern. Each runs only when its setter got past the equality check and left
        /// the transaction block without an exception.
        /// </summary>
        private void OnBusinessRuleCheckSetModuleSize()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOutputFormat()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetReserved()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called after the Conditions setter, including when that setter assigned null.
        /// </summary>
        private void OnBusinessRuleCheckSetConditions()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Runs after OnBarcodeFiltersAdding has committed its server call. It queues this object
        /// with RequiresReloadOnCommit instead of calling BusinessRuleReload, and it ignores args.
        /// </summary>
        private void OnBarcodeFiltersAddingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// The removing, clearing, swapping and moving hooks below do the same, so any list change
        /// marks this object for reload on commit.
        /// </summary>
        private void OnBarcodeFiltersRemovingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersClearingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersSwappingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersMovingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// Runs once the serialized object graph has been rebuilt. The session is taken from
        /// Session.InitializingSessionForDeserialization rather than from serialized state.
        /// Resource objects are then put back into that session's static non-server cache under
        /// their OID, and parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The cache step is skipped when no deserialization session is set or when this is not
            // a resource object.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion
        #region Public Implements

        /// <summary>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode()
        {
            // Creates an empty object on the server with Create() and loads the reply. Unlike the
            // value-taking overloads it opens no TransactionScope, and it has no base(session)
            // call, so SessionInstance is whatever the base class provides by default.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode()");
            }
            // Same retry pattern as the constructors above: i moves only through the helpers, and
            // success leaves through break.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // Create takes no arguments, so every field value comes from the data the
                    // server returns.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// </summary>
        public FidShapeBarcode(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-bound twin of the parameterless constructor. Its debug log text matches the
            // obsolete overload, so only the error message below tells the two apart.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode()");
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // This create is not wrapped in a TransactionScope of its own, unlike the
                    // value-taking constructors.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// </summary>
        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Builds a proxy from contract data already in hand, without any server call. It
            // passes true as the second SetParent argument, where the association-id overload
            // below passes false. It then loads the data and registers itself in the parent's
            // server-object sub-object cache.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// </summary>
        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same as the previous constructor, except that it passes false to SetParent and
            // stores aid after LoadData. OnUpdatedAssociation later reports that value.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// </summary>
        internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the proxy from a create notification, which the base constructor also
            // receives. Any update attached to the notification is applied before the filter list
            // exists. ProcessUpdateNotification's cases assign scalar and sub-object fields
            // directly or defer to OnCustomProcessUpdateNotification.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeBarcode);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is built with the BarcodeFilters association id and all five change
            // handlers, so edits made through BarcodeFilters are forwarded to the server from the
            // start. IsLoaded is set without any LoadData call.
            _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// </summary>
        internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creates an empty, already-loaded proxy for the given association. No contract data
            // is read, so the numeric fields stay 0 and the strings and sub-objects stay null.
            // Only the filter list is created, together with its handlers.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeBarcode);
            _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point for callers holding base-typed contract data. Data of any other concrete
            // type, and null, is ignored silently because the as-cast yields null.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode;
            if (typedData != null)
            {
                LoadData(typedData);
            }
        }

        /// <summary>
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data)
        {
            // All of LoadData runs under LockObject, so two loads into the same proxy cannot
            // interleave their field and list updates.
            lock (LockObject)
            {
                // A resource object that is already loaded is not overwritten: Reload and repeated
                // LoadData calls return here without reading the data.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FidShapeBarcode with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the rest of the load, so if anything below throws, the
                // object is left marked as not loaded.
                IsLoaded = false;
                // A negative OID found as a key in SessionInstance.MapOids is replaced by its
                // mapped value, and this changes the incoming data object itself. Example:
                // data.OID_Long -7 with MapOids[-7] = 4200 gives SetOid(4200), while -7 without an
                // entry is kept as -7.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid and base.LoadData run before the cache call, because the cache stores the
                // object under OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Scalar fields are copied without going through the setters, so no server call,
                // rollback record or business rule hook is triggered.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldModuleSize = data.ModuleSize;
                _fieldType = data.Type;
                _fieldOutputFormat = data.OutputFormat;
                _fieldReserved = data.Reserved;
                // When the incoming VisionSystemBarcode has the same OID and object type as the
                // current proxy, that proxy is reloaded in place and existing references to it
                // keep pointing at live data. Otherwise a proxy is fetched or created for this
                // association. Null data clears the field.
                if (data.VisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.OID_Long == data.VisionSystemBarcode.OID_Long && (int)_fieldVisionSystemBarcode.ObjectType == data.VisionSystemBarcode.ObjectType_Int)
                    {
                        _fieldVisionSystemBarcode.LoadData(data.VisionSystemBarcode);
                    }
                    else
                    {
                        _fieldVisionSystemBarcode = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode>(SessionInstance, data.VisionSystemBarcode, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spVisionSystemBarcode, false);
                    }
                }
                else
                {
                    _fieldVisionSystemBarcode = null;
                }
                // The filter list is created only on the first load; later loads keep the same
                // instance and only resynchronise its elements.
                if (_fieldBarcodeFilters == null)
                {
                    // Resource objects get a list with no association id and no change handlers,
                    // so this class does not forward edits to that list to the server.
                    if (IsResourceObject)
                    {
                        _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
                        _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
                        _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
                        _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
                        _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
                        _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
                    }
                    // On the first load, each contract element becomes a proxy whose parent is the
                    // list rather than this object. It is appended through AddInternal with -1 as
                    // the index argument. A null BarcodeFilters leaves the list empty.
                    if (data.BarcodeFilters != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter element in data.BarcodeFilters)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter newElement = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, element, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                            _fieldBarcodeFilters.AddInternal(newElement, -1);
                        }
                    }
                }
                else
                {
                    // On later loads, incoming elements are matched by their position in the
                    // incoming list.
                    if (data.BarcodeFilters != null)
                    {
                        // The loop treats the dictionary's keys as positions in the incoming list.
                        // At each position found there, the existing proxy is reloaded, and every
                        // other position gets a proxy from GetOrCreateNonserver. Example: three
                        // incoming elements with keys 0 and 2 present reload two existing proxies
                        // and obtain a proxy for position 1.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> dictNewIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(_fieldBarcodeFilters, data.BarcodeFilters);
                        // Sized to the incoming count. After the loop it holds one proxy per
                        // incoming element, in incoming order.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> lstNew = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(data.BarcodeFilters.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter element in data.BarcodeFilters)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter tempBarcodeFilter = null;
                            if (dictNewIndexes.ContainsKey(i))
                            {
                                tempBarcodeFilter = dictNewIndexes[i];
                                tempBarcodeFilter.LoadData(element);
                            }
                            else
                            {
                                tempBarcodeFilter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, element, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                            }
                            lstNew.Add(tempBarcodeFilter);
                            ++i;
                        }
                        // SyncInternal receives the complete new sequence in a single call.
                        _fieldBarcodeFilters.SyncInternal(lstNew);
                    }
                    else
                    {
                        // A null BarcodeFilters on a later load clears the existing list.
                        _fieldBarcodeFilters.ClearInternal();
                    }
                }
                // Conditions follows the same reuse-or-replace rule as VisionSystemBarcode.
                if (data.Conditions != null)
                {
                    if (_fieldConditions != null && _fieldConditions.OID_Long == data.Conditions.OID_Long && (int)_fieldConditions.ObjectType == data.Conditions.ObjectType_Int)
                    {
                        _fieldConditions.LoadData(data.Conditions);
                    }
                    else
                    {
                        _fieldConditions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition>(SessionInstance, data.Conditions, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spConditions, false);
                    }
                }
                else
                {
                    _fieldConditions = null;
                }
                // Resource objects are also placed in the static non-server cache, so they end up
                // registered in both caches.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set next, then OnLoadDataComplete runs, and only then is
                // IsLoaded set to true, so the completion hook still sees IsLoaded as false.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeBarcode);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh contract data by OID, parent id and server object id and hands it to
            // LoadData. For a resource object that is already loaded, LoadData returns early and
            // the fetched data is discarded.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode.Reload()");
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // Reload opens no TransactionScope, unlike the setters and the value-taking
                    // constructors.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode bizContractData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(bizContractData);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// ListAdding handler. Inside its own transaction it checks the item's session and then
        /// sends the item's OID to the server; the reload hook runs afterwards. ret is never
        /// changed, so every handler in this group returns -1.
        /// </summary>
        private long OnBarcodeFiltersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long ret = -1;
            // There is no retry loop here: a CommunicationException or SocketException propagates
            // to whoever changed the list.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // The cast requires args.Item to be a FiducialBarcodeFilter; any other type throws
                // InvalidCastException before the server call is made.
                GetChannel().BarcodeFiltersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter)args.Item).OID_Long);
                transaction.Commit();
            }
            OnBarcodeFiltersAddingBusinessRuleCheck(args);
            return ret;
        }
        /// <summary>
        /// Sends the item's current position from BarcodeFilters.IndexOf rather than its OID, so
        /// the item must still be in the list when this handler runs.
        /// </summary>
        private long OnBarcodeFiltersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long ret = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().BarcodeFiltersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BarcodeFilters.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter)args.Item));
                transaction.Commit();
            }
            OnBarcodeFiltersRemovingBusinessRuleCheck(args);
            return ret;
        }
        /// <summary>
        /// Sends a single clear request; args is only passed on to the reload hook.
        /// </summary>
        private long OnBarcodeFiltersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long ret = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().BarcodeFiltersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                transaction.Commit();
            }
            OnBarcodeFiltersClearingBusinessRuleCheck(args);
            return ret;
        }
        /// <summary>
        /// The swap handler, like the move handler below, passes args.Value1 and args.Value2 to the
        /// server unchanged.
        /// </summary>
        private long OnBarcodeFiltersSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long ret = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().BarcodeFiltersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            OnBarcodeFiltersSwappingBusinessRuleCheck(args);
            return ret;
        }
        /// <summary>
        /// Same shape as the swap handler, but it calls BarcodeFiltersMove_Long instead.
        /// </summary>
        private long OnBarcodeFiltersMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            long ret = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().BarcodeFiltersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            OnBarcodeFiltersMovingBusinessRuleCheck(args);
            return ret;
        }

        /// <summary>
        /// Description of a barcode object in SIPLACE Vision
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Description of a barcode object in SIPLACE Vision")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode VisionSystemBarcode
        {
            // Returns null when the loaded data carried no VisionSystemBarcode or after a matching
            // delete notification.
            get
            {
                return _fieldVisionSystemBarcode;
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// Barcode string length.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                // double.Equals treats two NaN values as equal, unlike ==, so assigning NaN over
                // NaN also returns here. In every equal case the server call, the rollback record
                // and the business rule hook are all skipped.
                if (_fieldWidth.Equals(value))
                {
                    return;
                }
                // Setter pattern shared by all scalar properties: one transaction around a retry
                // loop, followed by the business rule hook once the transaction block has been
                // left.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The server is updated first. If this call throws, neither the
                            // rollback record nor the local field is touched.
                            GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // RollbackManager.Set must see the old value, so it runs before the
                            // assignment. Example: setting Width from 2.0 to 3.0 records 2.0 under
                            // FidShapeBarcode_Width, and a later Undo with that record puts 2.0
                            // back into _fieldWidth without calling the server.
                            RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                // Reached only after the transaction block finished without an exception.
                OnBusinessRuleCheckSetWidth();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// Barcode string length.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Same steps as Width; only the channel method and the PropertyId differ. The
                // PropertyId passed below must match the case Undo uses to restore _fieldLength.
                if (_fieldLength.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Length, this);
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetLength();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// X tolerance for non-width/length shapes.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // Identical to Width but uses FidShapeBarcode_SizeTolX. For example, assigning 0.1
                // when the field already holds 0.1 returns here with no server traffic.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The value goes to the server as given; this class applies no range
                            // limit to the tolerance.
                            GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolX, this);
                            _fieldSizeTolX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:double SizeTolX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetSizeTolX();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// Y tolerance for non-width/length shapes.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // SizeTolY follows the same steps as SizeTolX. It records the old value under
                // FidShapeBarcode_SizeTolY, so Undo restores _fieldSizeTolY and not the X
                // tolerance.
                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolY, this);
                            _fieldSizeTolY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:double SizeTolY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetSizeTolY();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// recognizable block size.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double ModuleSize
        {
            get
            {
                return _fieldModuleSize;
            }
            set
            {
                // ModuleSize uses the same compare, send, record and assign order. Setting 0.25
                // when the field already holds 0.25 does nothing.
                if (_fieldModuleSize.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The arguments are this object's OID, its parent id and its server
                            // object id, the same triple used by the other setters, Reload and the
                            // list handlers.
                            GetChannel().set_ModuleSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldModuleSize, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_ModuleSize, this);
                            _fieldModuleSize = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:double ModuleSize: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetModuleSize();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// e.g. &quot;Datamatrix&quot;.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public string Type
        {
            get
            {
                return _fieldType;
            }
            set
            {
                // This check uses the static string.Equals, so a null _fieldType is compared
                // safely. OutputFormat and Reserved call Equals on the current string instead.
                if (string.Equals(_fieldType, value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // A null value can reach the server here, because the static equality
                            // check above lets null through whenever the current value is
                            // non-null.
                            GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // The old string, which may be null, is what Undo later casts back
                            // with (string).
                            RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Type, this);
                            _fieldType = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:string Type: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetType();
            }
        }

        /// <summary>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FiducialBarcodeFilter", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilterCollection_Token1)]
        public ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> BarcodeFilters
        {
            get
            {
                // Exposes the live list instance, not a copy; when the handlers are subscribed,
                // changes made through it reach the server via the OnBarcodeFilters handlers.
                // Returns null before the list has been created.
                return _fieldBarcodeFilters;
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// Format of output of barcodes.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public string OutputFormat
        {
            get
            {
                return _fieldOutputFormat;
            }
            set
            {
                if (_fieldOutputFormat.Equals(value))
                {
                    return;
                }
                // Past the equality check the steps match Type: server call, rollback record under
                // FidShapeBarcode_OutputFormat, field assignment, then
                // OnBusinessRuleCheckSetOutputFormat after the transaction.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_OutputFormat_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOutputFormat, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_OutputFormat, this);
                            _fieldOutputFormat = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:string OutputFormat: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetOutputFormat();
            }
        }

        /// <summary>
        /// <b>[Model]</b>
        /// Vendor reserved, aka parameterblock.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public string Reserved
        {
            get
            {
                return _fieldReserved;
            }
            set
            {
                if (_fieldReserved.Equals(value))
                {
                    return;
                }
                // Same sequence for Reserved. The value is sent as given, with no length or format
                // check in this class.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().set_Reserved_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldReserved, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Reserved, this);
                            _fieldReserved = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:string Reserved: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetReserved();
            }
        }

        /// <summary>
        /// Conditions that must be met for match (read) of barcode.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition Conditions
        {
            get
            {
                return _fieldConditions;
            }
            set
            {
                // The early return requires a non-null current value. When the field is null, any
                // assignment, including null, goes on to the server.
                if (_fieldConditions != null && _fieldConditions.Equals(value))
                {
                    return;
                }
                // Session membership of value is checked before the transaction is opened.
                ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The outgoing condition is removed from the sub-object cache and has
                            // its parent cleared before the new one is attached, so the old and
                            // new conditions are not both attached to this object.
                            if (_fieldConditions != null && _fieldConditions != value)
                            {
                                _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // Only the OID is sent. The object itself stays local and is then
                                // parented to this object and added to its server-object
                                // sub-object cache, as the internal constructors do for
                                // themselves.
                                GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                // The recorded value is the previous condition reference, possibly
                                // null, which Undo later reattaches.
                                RollbackManager.Set(_fieldConditions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Conditions, this);
                                _fieldConditions = value;
                                _fieldConditions.SetParent(this, false, true);
                                _fieldConditions.AddToServerObjectSubObjectCache(this);
                            }
                            else
                            {
                                // Clearing sends an empty Nullable<long>, so the server receives
                                // no OID. The old reference still goes to RollbackManager so that
                                // Undo can restore it.
                                GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>());
                                RollbackManager.Set(_fieldConditions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Conditions, this);
                                _fieldConditions = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                OnBusinessRuleCheckSetConditions();
            }
        }

        /// <summary>
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, sending _aid as an int.
            // Within this class, _aid is assigned only by the two constructors that take an
            // AssociationId.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode.OnUpdatedAssociation()");
            }
            // Same retry pattern as Reload, also without a TransactionScope.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeBarcode GetChannel()
        {
            // This class keeps no channel field. Every call asks SessionManager for the
            // IFidShapeBarcode channel of the current session, including on each retry attempt.
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeBarcode>("IFidShapeBarcode", SessionInstance);
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // IProxy.GetProxy returns the same channel lookup, typed as object.
            return GetChannel();
        }

        /// <summary>
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification decides which member receives it. The filter
            // list handles its own notifications, Conditions and VisionSystemBarcode are created
            // only when absent or still at OID 0, and anything else goes to
            // OnCustomProcessCreateNotification.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId enumAssociationId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch (enumAssociationId)
            {
                // The filter list is dereferenced directly, so a filter notification requires the
                // list to exist already.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters:
                    _fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spConditions:
                    // A condition that already has a non-zero OID is kept and the notification is
                    // ignored, so a repeated create notification does not replace an object that
                    // is already loaded.
                    if (_fieldConditions != null && _fieldConditions.OID_Long != 0)
                    {
                        break;
                    }
                    // Builds or fetches the condition from the notification with this object as
                    // its parent.
                    _fieldConditions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition>(SessionInstance, notificationCreate, this);
                    break;
                default:
                    if (enumAssociationId == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FidShapeBarcode_m_spVisionSystemBarcode)
                    {
                        if (_fieldVisionSystemBarcode == null || _fieldVisionSystemBarcode.OID_Long == 0)
                        {
                            _fieldVisionSystemBarcode = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode>(SessionInstance, notificationCreate, this);
                        }
                    }
                    else
                    {
                        OnCustomProcessCreateNotification(notificationCreate);
                    }
                    break;
            }
        }


        /// <summary>
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Members are checked in a fixed order: VisionSystemBarcode, the filter list,
            // Conditions, then the custom hook. The first match ends the search with true; false
            // means no member of this object held that OID.
            if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.OID_Long == nDeleteSubObjectOid)
            {
                // If a named server parent exists, the deleted sub-object is also removed from it
                // before the field is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldVisionSystemBarcode);
                }
                _fieldVisionSystemBarcode = null;
                return true;
            }
            // The list itself decides whether the OID belongs to one of its elements. It is called
            // unconditionally, so the list must already exist.
            if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldConditions != null && _fieldConditions.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldConditions);
                }
                _fieldConditions = null;
                return true;
            }
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each routed by its PropertyId. SetVersionAndUpdate
            // receives the packet's version together with the new value.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket dataPacket in notificationUpdate.Packets)
            {
                int nVersion = dataPacket.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId enumPropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)dataPacket.PropertyId_Int;
                switch (enumPropertyId)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Width:
                        // Unboxing with (double) requires NewValue to be a boxed double. A boxed
                        // int or float throws InvalidCastException, and the remaining packets are
                        // not processed.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Width, nVersion, ref _fieldWidth, (double)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Length:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Length, nVersion, ref _fieldLength, (double)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolX:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolX, nVersion, ref _fieldSizeTolX, (double)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolY:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolY, nVersion, ref _fieldSizeTolY, (double)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_ModuleSize:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_ModuleSize, nVersion, ref _fieldModuleSize, (double)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Type:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Type, nVersion, ref _fieldType, (string)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_OutputFormat:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_OutputFormat, nVersion, ref _fieldOutputFormat, (string)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Reserved:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Reserved, nVersion, ref _fieldReserved, (string)dataPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Conditions:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Conditions, nVersion, ref _fieldConditions, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition)dataPacket.NewValue);
                        break;
                    // Filter-element properties and the two BoardSide properties go to
                    // OnCustomProcessUpdateNotification, the same as unknown ids in the default
                    // branch.
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilterCollection_Token1:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Length:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Offset:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Start:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilter_Stop:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_BarcodeFiducialList:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalBarcodeFiducialRef:
                        OnCustomProcessUpdateNotification(dataPacket);
                        break;
                    default:
                        if (enumPropertyId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_VisionSystemBarcode)
                        {
                            SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_VisionSystemBarcode, nVersion, ref _fieldVisionSystemBarcode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode)dataPacket.NewValue);
                        }
                        else
                        {
                            OnCustomProcessUpdateNotification(dataPacket);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // Obsolete int overload. Widening to long keeps the sign, so -3 becomes -3L.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Public wrapper around InternalFindObject: it logs and rethrows any exception, and it
            // logs the outcome in finally. A found or not-found line is therefore written even
            // when the search threw, in which case objRet is still null.
            ProxyArch.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objRet = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objRet;
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same wrapper pattern, around InternalFindObjectDeep.
            ProxyArch.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                objRet = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objRet;
        }


        /// <summary>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Without this check, the finally block below would fail when reading Count.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including any entries the
                // caller passed in, not only those added by this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected up front, because InternalGetChildSubObjects adds to it
            // without any check.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Unlike FindObject, this search passes the server object id down to the children and
            // never compares it with this object's own ids.
            ProxyArch.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objRet = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return objRet;
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Reports whether nOid is this object or anything beneath it. The result is logged in
            // finally even on failure, when it is still false.
            bool blnRet = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                blnRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnRet, OID_Long);
            }
            return blnRet;
        }

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is applied. Its Id selects the field,
            // which is overwritten with the recorded value with no server call, rollback record or
            // business rule hook.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            switch (undoProperty.Id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Width:
                    {
                        // The log line shows the current value followed by the recorded original.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldWidth + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        // The cast matches what the Width setter recorded: the old double, boxed.
                        _fieldWidth = (double)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Length:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldLength + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldLength = (double)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolX:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldSizeTolX + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldSizeTolX = (double)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_SizeTolY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldSizeTolY + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldSizeTolY = (double)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_ModuleSize:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldModuleSize + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldModuleSize = (double)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Type:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldType + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldType = (string)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_OutputFormat:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldOutputFormat + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldOutputFormat = (string)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Reserved:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldReserved + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        _fieldReserved = (string)undoProperty.Value;
                        break;
                    }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeBarcode_Conditions:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + undoProperty.Id + "] " + "Value ] [" + _fieldConditions + "] " + "Orig Value = [" + undoProperty.Value + "].", "Undo");
                        // Restoring Conditions works like the setter. A different current
                        // condition is detached, the recorded one (possibly null) is assigned, and
                        // a non-null one is re-parented and added back to the cache.
                        if (_fieldConditions != null && _fieldConditions != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition)undoProperty.Value)
                        {
                            _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        _fieldConditions = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition)undoProperty.Value;
                        if (_fieldConditions != null)
                        {
                            _fieldConditions.SetParent(this, false, true);
                            _fieldConditions.AddToServerObjectSubObjectCache(this);
                        }
                        break;
                    }
                default:
                    {
                        // Ids without a case here, including any belonging to the filter list, go
                        // to OnCustomUndo.
                        OnCustomUndo(undoProperty.Id, undoProperty.Value);
                        break;
                    }
            }
        }

        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Search order is this object, then VisionSystemBarcode, the filter list and
            // Conditions, each compared by OID before its own subtree is searched, and finally
            // OnInternalFindObject. The first hit wins, so if VisionSystemBarcode and Conditions
            // both had OID 50, VisionSystemBarcode would be returned.
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                ProxyArch.Interfaces.IObject ret = null;
                if (_fieldVisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return _fieldVisionSystemBarcode;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObject(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldBarcodeFilters != null)
                {
                    // The list carries its own OID and can itself be returned as the match.
                    if (_fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return _fieldBarcodeFilters;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObject(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
                    {
                        return _fieldConditions;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObject(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                ret = OnInternalFindObject(nOid);
                return ret;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Deep variant: same order and checks as InternalFindObject. It differs only in
            // calling InternalFindObjectDeep on the children and OnInternalFindObjectDeep at the
            // end.
            try
            {
                ProxyArch.Interfaces.IObject ret = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldVisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return _fieldVisionSystemBarcode;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldBarcodeFilters != null)
                {
                    if (_fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return _fieldBarcodeFilters;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
                    {
                        return _fieldConditions;
                    }
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // No comparison with this object is made; only the three children and then
                // OnInternalFindServerObject are asked, in the same order as the other searches.
                ProxyArch.Interfaces.IObject ret = null;
                if (_fieldVisionSystemBarcode != null)
                {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldBarcodeFilters != null)
                {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                if (_fieldConditions != null)
                {
                    ret = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are visited one level deeper than this object. For example, a call with
                // level 2 passes 3 to each child and to the hook.
                nHierarchyLevel = nHierarchyLevel + 1;
                // Resource-object children are skipped, and so nothing beneath them is collected
                // by this call.
                if (_fieldVisionSystemBarcode != null && !_fieldVisionSystemBarcode.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, giving a pre-order list: this object,
                // then VisionSystemBarcode's subtree, the filter list's subtree and Conditions'
                // subtree.
                childObjects.Add(this);
                // Children that are resource or named objects are left out, together with their
                // own sub-objects.
                if (_fieldVisionSystemBarcode != null && !_fieldVisionSystemBarcode.IsResourceObject && !_fieldVisionSystemBarcode.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject && !_fieldBarcodeFilters.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject && !_fieldConditions.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildSubObjects(childObjects);
                }
                // The hook runs last, so anything it adds follows the three standard children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true as soon as this object, a child or a child's subtree carries nOid,
            // checked in the same order as InternalFindObject. Otherwise the answer comes from
            // OnInternalIsReferencedInHierarchy.
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldVisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldBarcodeFilters != null)
                {
                    if (_fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and rethrown unchanged, so callers still see the original
                // error.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeBarcode.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #endregion
    }
}
