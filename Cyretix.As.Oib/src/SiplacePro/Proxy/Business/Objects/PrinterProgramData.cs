/*
 * Client-side proxy for a printer program's data: it holds references to many parameter-set and
 * sub-objects, three observable lists (squeegees, verification items, barcodes), plain text values
 * and Coupler-based id fields. The public constructors ask the service to create a new data
 * contract through the session's channel, retrying on communication failures, and load the result
 * into the proxy. The internal constructors instead build the proxy under a known parent, from
 * data already received, from a create notification, or empty with an association id, and register
 * it in the parent's sub-object cache. After binary deserialization, a callback re-attaches the
 * proxy to a session and restores its parent links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Transactions;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    [Serializable]
    public sealed partial class PrinterProgramData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        // Fields
        private PrinterDeposition _fieldDeposition;
        /// <summary>
        /// Each list field is created, with its five change handlers attached, in the notification
        /// and association-id constructors below; the other constructors leave creating it to
        /// LoadData.
        /// </summary>
        private ListProxy<Squeegee> _fieldSqueegees;
        private SeparationProcess _fieldSeparationProcess;
        private PrinterCleaning _fieldCleaning;
        private PrinterTooling _fieldTooling;
        private ParameterSetBoardStop _fieldParameterSetBoardStop;
        private ParameterSetPasteDispenser _fieldPasteDispenser;
        private ParameterSetPasteRecovery _fieldPasteRecovery;
        private ParameterSetSqueegee _fieldSqueegee;
        private ParameterSetSPC _fieldSPC;
        private ParameterSetPrinterTooling _fieldToolingParameters;
        private ParameterSetPeriodics _fieldPeriodics;
        private PrintPass _fieldPrintPass;
        private StreamWrapper _fieldPrinterDataBlob;
        private PrinterVerificationList _fieldVerificationList;
        private ListProxy<VerificationItem> _fieldVerificationItems;
        private ParameterSetTraceability _fieldTraceability;
        private ParameterSetSmartPinPlacement _fieldSmartPinPlacement;
        private ParameterSetPinVerification _fieldPinVerification;
        private ParameterSetInterlocking _fieldInterlocking;
        private ParameterSetHawkEye _fieldHawkEye;
        private ListProxy<PrinterBarcodePlacement> _fieldBarcodes;
        /// <summary>
        /// Text fields start as empty strings, so reading them before any data is loaded yields ""
        /// rather than null.
        /// </summary>
        private string _fieldProductName = "";
        private string _fieldProductId = "";
        /// <summary>
        /// Coupler instances are readonly and created once per proxy, so loading new data changes
        /// their contents, never the reference.
        /// </summary>
        private readonly Coupler _fieldDepositionId = new Coupler();
        private readonly Coupler _fieldSeparationProcessId = new Coupler();
        private readonly Coupler _fieldToolingId = new Coupler();
        private string _fieldLastPrinterDataBlobUpdateInDoraVersion = "";
        private readonly Coupler _fieldVerificationListId = new Coupler();

        // Methods
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterProgramData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterProgramData()
        {
            // The scope labels log output written during construction with this constructor's name
            // and ends that labelling when the using block exits.
            using (new Log4NetRuntimeContextScope("PrinterProgramData()"))
            {
                // Checking IsDebugEnabled first skips building the log call when debug logging is
                // off.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterProgramData()", new object[0]);
                }
                // Counts connection attempts. The helpers below take it by ref and may change it.
                // Once it reaches MaxNumberOfRetryAttempts, the loop ends and the constructor
                // returns without having loaded any data.
                int numRetries = 0;
                // Holding LockObject for the whole retry loop means only one thread at a time,
                // among those locking the same object, runs this create-and-load sequence.
                lock (this.LockObject)
                {
                    while (numRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not still
                            // initializing, the attempt is spent on a liveness check instead of a
                            // call, and the loop then tries again.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numRetries);
                            }
                            else
                            {
                                // Create is called on the service channel, and the data contract
                                // it returns fills this proxy's fields.
                                this.LoadData(this.GetChannel().Create());
                                // A successful create proves the service is reachable, so the flag
                                // is set before returning.
                                this.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                            continue;
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication and socket failures are handed to the helper with the
                            // retry counter and then retried. Any failure that the helper does not
                            // throw leads to another pass of the loop.
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, exception, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (Exception exception3)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // so it ends construction without a retry.
                            Logger.DoLog("PrinterProgramData(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works the same as the parameterless constructor, but uses the given session, passed to
        /// the base class, instead of the default one.
        /// </summary>
        public PrinterProgramData(ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterProgramData(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterProgramData()", new object[0]);
                }
                int numRetries = 0;
                lock (this.LockObject)
                {
                    while (numRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numRetries);
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().Create());
                                this.SessionInstance.IsServiceAlive = true;
                                return;
                            }
                            continue;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, exception, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("PrinterProgramData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a data contract that is already loaded, for example one nested in a parent's data,
        /// so no service call is made. The parent is set before LoadData runs, and the proxy is
        /// added to the parent's sub-object cache only after its fields are filled.
        /// </summary>
        internal PrinterProgramData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData data, IObject parent, ProxyArch.Session session) : base(session)
        {
            base.SetParent(parent, true, true);
            this.LoadData(data);
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, except that the second SetParent flag is false and the
        /// association id linking this object to its parent is stored.
        /// </summary>
        internal PrinterProgramData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            base.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is assigned after LoadData, so whatever LoadData sets for it is
            // overwritten by the id given here.
            base._aid = aid;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification. The object type is set explicitly,
        /// and the three lists are created empty with their change handlers attached.
        /// </summary>
        internal PrinterProgramData(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            base.SetParent(parent, false, true);
            base.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterProgramData);
            // A create notification may carry no update part. In that case the fields keep their
            // defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The association ids passed here tie each list to its own association, so changes to
            // the list are reported under that association.
            this._fieldSqueegees = new ListProxy<Squeegee>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spSqueegees, false, false);
            this._fieldSqueegees.ListAdding += new ListChangeEvent(this.OnSqueegeesAdding);
            this._fieldSqueegees.ListRemoving += new ListChangeEvent(this.OnSqueegeesRemoving);
            this._fieldSqueegees.ListClearing += new ListChangeEvent(this.OnSqueegeesClearing);
            this._fieldSqueegees.ListSwapping += new ListChangeEvent(this.OnSqueegeesSwapping);
            this._fieldSqueegees.ListMoving += new ListChangeEvent(this.OnSqueegeesMoving);
            this._fieldVerificationItems = new ListProxy<VerificationItem>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spVerificationItems, false, false);
            this._fieldVerificationItems.ListAdding += new ListChangeEvent(this.OnVerificationItemsAdding);
            this._fieldVerificationItems.ListRemoving += new ListChangeEvent(this.OnVerificationItemsRemoving);
            this._fieldVerificationItems.ListClearing += new ListChangeEvent(this.OnVerificationItemsClearing);
            this._fieldVerificationItems.ListSwapping += new ListChangeEvent(this.OnVerificationItemsSwapping);
            this._fieldVerificationItems.ListMoving += new ListChangeEvent(this.OnVerificationItemsMoving);
            this._fieldBarcodes = new ListProxy<PrinterBarcodePlacement>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spBarcodes, false, false);
            this._fieldBarcodes.ListAdding += new ListChangeEvent(this.OnBarcodesAdding);
            this._fieldBarcodes.ListRemoving += new ListChangeEvent(this.OnBarcodesRemoving);
            this._fieldBarcodes.ListClearing += new ListChangeEvent(this.OnBarcodesClearing);
            this._fieldBarcodes.ListSwapping += new ListChangeEvent(this.OnBarcodesSwapping);
            this._fieldBarcodes.ListMoving += new ListChangeEvent(this.OnBarcodesMoving);
            // The proxy counts as loaded even though nothing was fetched, because its state comes
            // entirely from the notification.
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy under a parent for the given association, with no data contract
        /// and no notification. Only the lists are set up.
        /// </summary>
        internal PrinterProgramData(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            base.SetParent(parent, false, true);
            base.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterProgramData);
            this._fieldSqueegees = new ListProxy<Squeegee>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spSqueegees, false, false);
            this._fieldSqueegees.ListAdding += new ListChangeEvent(this.OnSqueegeesAdding);
            this._fieldSqueegees.ListRemoving += new ListChangeEvent(this.OnSqueegeesRemoving);
            this._fieldSqueegees.ListClearing += new ListChangeEvent(this.OnSqueegeesClearing);
            this._fieldSqueegees.ListSwapping += new ListChangeEvent(this.OnSqueegeesSwapping);
            this._fieldSqueegees.ListMoving += new ListChangeEvent(this.OnSqueegeesMoving);
            this._fieldVerificationItems = new ListProxy<VerificationItem>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spVerificationItems, false, false);
            this._fieldVerificationItems.ListAdding += new ListChangeEvent(this.OnVerificationItemsAdding);
            this._fieldVerificationItems.ListRemoving += new ListChangeEvent(this.OnVerificationItemsRemoving);
            this._fieldVerificationItems.ListClearing += new ListChangeEvent(this.OnVerificationItemsClearing);
            this._fieldVerificationItems.ListSwapping += new ListChangeEvent(this.OnVerificationItemsSwapping);
            this._fieldVerificationItems.ListMoving += new ListChangeEvent(this.OnVerificationItemsMoving);
            this._fieldBarcodes = new ListProxy<PrinterBarcodePlacement>(this.SessionInstance, this, AssociationId.PrinterProgramData_m_spBarcodes, false, false);
            this._fieldBarcodes.ListAdding += new ListChangeEvent(this.OnBarcodesAdding);
            this._fieldBarcodes.ListRemoving += new ListChangeEvent(this.OnBarcodesRemoving);
            this._fieldBarcodes.ListClearing += new ListChangeEvent(this.OnBarcodesClearing);
            this._fieldBarcodes.ListSwapping += new ListChangeEvent(this.OnBarcodesSwapping);
            this._fieldBarcodes.ListMoving += new ListChangeEvent(this.OnBarcodesMoving);
            // Unlike the notification constructor, this one stores the association id it was
            // given.
            base._aid = aid;
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Runs after binary deserialization, because the session is not part of the serialized
        /// state. The proxy is first bound to the session marked as initializing for
        /// deserialization. A resource object is then registered in that session's static
        /// non-server cache under its OID_Long, and parent links are rebuilt last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // A null session after rebinding skips cache registration, but parent links are still
            // restored.
            if ((this._session != null) && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Accepts any base data contract. A contract of a different concrete type fails the 'as'
        /// cast and is ignored, so the proxy keeps its current state and no exception is thrown.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData data2 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData;
            if (data2 != null)
            {
                this.LoadData(data2);
            }
        }
    }
}
