namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    #endregion

    /// <summary>
    /// Class represents BoardSide class with base type Proxy.
    /// </summary>

    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoardSide" /> class.
        /// This constructor is used when retrieving the proxy's parent from the object registry.
        /// </summary>
        /// <param name="session">The session to which this belongs.</param>
        public BoardSide(Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardSide(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardSide()");
                }

                // This function is called when _creating_ the proxy, so we know this object is new.
                // Therefore: if there is a problem with the communications, just try again.
                var retryCount = 0;
                // The lock is held across every attempt, so the load cannot interleave with other
                // code that locks LockObject.
                lock (LockObject)
                {
                    // The loop ends in only three ways: a break after a successful load, a rethrow
                    // of an unexpected exception, or retryCount reaching MaxNumberOfRetryAttempts.
                    // retryCount changes only through the ReliableChannelHelper calls that take it
                    // by reference. If the attempts run out, the constructor returns with no data
                    // loaded and no exception.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session marks the service as down and is not initializing,
                            // Create is never called. The liveness check runs instead, and
                            // continue re-tests the loop condition.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(this.GetChannel().Create());
                            // This is set only after LoadData returns, so a failed Create or load
                            // never marks the service as alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            // Only communication and socket failures are retried. Both go to the
                            // same helper, and the loop then tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown, which ends both the
                            // retries and the construction.
                            Logger.DoLog("BoardSide(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "BoardSide" /> class.
        /// This constructor is used when loading this entire class and linking to a parent.
        /// </summary>
        /// <param name = "data">The data object.</param>
        /// <param name="parent">Determines the parent of the proxy.</param>
        /// <param name = "session">The session to which this belongs.</param>
        internal BoardSide(Contracts.Data.Business.Objects.BoardSide data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            // SetParent runs first, so the parent link already exists while the data is loaded.
            LoadData(data);

            // The proxy joins the parent's sub-object cache only after LoadData has filled it.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "BoardSide" /> class.
        /// This constructor is used when loading this entire class and linking to a parent.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <param name="parent">Determines the parent of the proxy.</param>
        /// <param name="aid">Determines what association is relevant for the parent.</param>
        /// <param name="session">The session to which this belongs.</param>
        internal BoardSide(Contracts.Data.Business.Objects.BoardSide data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Only this overload records an association id. The other data constructor leaves _aid
            // unset.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardSide" /> class.
        /// This constructor is used when receiving a NotificationCreate from the server connection; it does not
        /// do any immediate communications with the server.
        /// </summary>
        /// <param name="parent">The parent of this new object.</param>
        /// <param name="notificationCreate">The notification data object.</param>
        /// <param name="session">Session object.</param>
        internal BoardSide(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // These constructors receive no data object, so the object type is set directly.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide);

            // NotificationUpdate is optional. When it is null, no update is applied.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            var boolChildPanelsLst = new List<bool>();
boolChildPanelsLst.Add(false);
// The collection handlers are attached before IsLoaded is set, so every later change to these
// collections goes through them.
_fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(
SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false, boolChildPanelsLst);
    _fieldChildPanels.DictionaryAdding += new DictionaryChangeEvent(OnChildPanelsAdding);
    _fieldChildPanels.DictionaryRemoving += new DictionaryChangeEvent(OnChildPanelsRemoving);
    _fieldChildPanels.DictionaryClearing += new DictionaryChangeEvent(OnChildPanelsClearing);

_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false, false);
    _fieldBarcodes.ListAdding += new ListChangeEvent(OnBarcodesAdding);
    _fieldBarcodes.ListRemoving += new ListChangeEvent(OnBarcodesRemoving);
    _fieldBarcodes.ListClearing += new ListChangeEvent(OnBarcodesClearing);
    _fieldBarcodes.ListSwapping += new ListChangeEvent(OnBarcodesSwapping);
    _fieldBarcodes.ListMoving += new ListChangeEvent(OnBarcodesMoving);

_fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false, false);
    _fieldProcessAttributes.ListAdding += new ListChangeEvent(OnProcessAttributesAdding);
    _fieldProcessAttributes.ListRemoving += new ListChangeEvent(OnProcessAttributesRemoving);
    _fieldProcessAttributes.ListClearing += new ListChangeEvent(OnProcessAttributesClearing);
    _fieldProcessAttributes.ListSwapping += new ListChangeEvent(OnProcessAttributesSwapping);
    _fieldProcessAttributes.ListMoving += new ListChangeEvent(OnProcessAttributesMoving);

_fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false, false);
    _fieldVacuumToolList.ListAdding += new ListChangeEvent(OnVacuumToolListAdding);
    _fieldVacuumToolList.ListRemoving += new ListChangeEvent(OnVacuumToolListRemoving);
    _fieldVacuumToolList.ListClearing += new ListChangeEvent(OnVacuumToolListClearing);
    _fieldVacuumToolList.ListSwapping += new ListChangeEvent(OnVacuumToolListSwapping);
    _fieldVacuumToolList.ListMoving += new ListChangeEvent(OnVacuumToolListMoving);

_fieldBoardHoles = new ListProxy<BoardHole>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardHoles, false, false);
    _fieldBoardHoles.ListAdding += new ListChangeEvent(OnBoardHolesAdding);
    _fieldBoardHoles.ListRemoving += new ListChangeEvent(OnBoardHolesRemoving);
    _fieldBoardHoles.ListClearing += new ListChangeEvent(OnBoardHolesClearing);
    _fieldBoardHoles.ListSwapping += new ListChangeEvent(OnBoardHolesSwapping);
    _fieldBoardHoles.ListMoving += new ListChangeEvent(OnBoardHolesMoving);
// The collections start empty, and the object counts as loaded without contacting the server.
IsLoaded = true;
AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardSide" /> class.
        /// This constructor is used when creating a new object linked to a parent; it does not
        /// do any immediate communications with the server.
        /// </summary>
        /// <param name="parent">The parent of this new object.</param>
        /// <param name="aid">Determines what association is relevant for the parent.</param>
        /// <param name="session">Session object.</param>
        internal BoardSide(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide);
            var boolChildPanelsLst = new List<bool>();
boolChildPanelsLst.Add(false);
_fieldChildPanels = new DictionaryProxy<string, PanelMatrix>(
SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false, boolChildPanelsLst);
    _fieldChildPanels.DictionaryAdding += new DictionaryChangeEvent(OnChildPanelsAdding);
    _fieldChildPanels.DictionaryRemoving += new DictionaryChangeEvent(OnChildPanelsRemoving);
    _fieldChildPanels.DictionaryClearing += new DictionaryChangeEvent(OnChildPanelsClearing);

_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false, false);
    _fieldBarcodes.ListAdding += new ListChangeEvent(OnBarcodesAdding);
    _fieldBarcodes.ListRemoving += new ListChangeEvent(OnBarcodesRemoving);
    _fieldBarcodes.ListClearing += new ListChangeEvent(OnBarcodesClearing);
    _fieldBarcodes.ListSwapping += new ListChangeEvent(OnBarcodesSwapping);
    _fieldBarcodes.ListMoving += new ListChangeEvent(OnBarcodesMoving);

_fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false, false);
    _fieldProcessAttributes.ListAdding += new ListChangeEvent(OnProcessAttributesAdding);
    _fieldProcessAttributes.ListRemoving += new ListChangeEvent(OnProcessAttributesRemoving);
    _fieldProcessAttributes.ListClearing += new ListChangeEvent(OnProcessAttributesClearing);
    _fieldProcessAttributes.ListSwapping += new ListChangeEvent(OnProcessAttributesSwapping);
    _fieldProcessAttributes.ListMoving += new ListChangeEvent(OnProcessAttributesMoving);

_fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false, false);
    _fieldVacuumToolList.ListAdding += new ListChangeEvent(OnVacuumToolListAdding);
    _fieldVacuumToolList.ListRemoving += new ListChangeEvent(OnVacuumToolListRemoving);
    _fieldVacuumToolList.ListClearing += new ListChangeEvent(OnVacuumToolListClearing);
    _fieldVacuumToolList.ListSwapping += new ListChangeEvent(OnVacuumToolListSwapping);
    _fieldVacuumToolList.ListMoving += new ListChangeEvent(OnVacuumToolListMoving);

_fieldBoardHoles = new ListProxy<BoardHole>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBoardHoles, false, false);
    _fieldBoardHoles.ListAdding += new ListChangeEvent(OnBoardHolesAdding);
    _fieldBoardHoles.ListRemoving += new ListChangeEvent(OnBoardHolesRemoving);
    _fieldBoardHoles.ListClearing += new ListChangeEvent(OnBoardHolesClearing);
    _fieldBoardHoles.ListSwapping += new ListChangeEvent(OnBoardHolesSwapping);
    _fieldBoardHoles.ListMoving += new ListChangeEvent(OnBoardHolesMoving);
            _aid = aid;
// As with the notification constructor, this new object starts with empty collections and counts
// as loaded.
IsLoaded = true;
AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            switch (data)
            {
                // Only BoardSide data is loaded. Any other data type falls through the switch and
                // is ignored.
                case Contracts.Data.Business.Objects.BoardSide v:
                    this.LoadData(v);
                    break;
            }
        }
    }
}
