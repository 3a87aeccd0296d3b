using System;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyNotifications = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <para>
    /// The <em>StationInLine</em> object adds a visual representation to the 
    /// <see cref="ProxyBiz.Station"/> object. 
    /// Various parameters are used either to control the flow of the board through 
    /// the SAP assembly system (e.g. <em>Barcode Reader</em> or <em>IsConveyorMode</em>), 
    /// or to enable fully automatic operation by using special conveyor transport systems
    /// (e.g. <em>Titan Conveyor System</em> on SAP 600/700 machines).
    /// </para>
    /// <para>A station in line object will be automatically created for each station object.</para>
    /// </summary>
    [Serializable]
    public sealed partial class StationInLine : ProxyBaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyInterfaces.IProxy, ProxyInterfaces.IUndo
    {
        /// <summary>
        /// This constructor is deprecated. Please use <see cref="M:StationInLine(ProxyArch.Session session)" /> to create the object on a specific session. If you use this constructor the object will be automatically created on the first session in the session pool.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine (int? nOptions,
                bool? bIsConveyorMode,
                ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
                ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
                bool? bDisableManualPCBBarcodeInput,
                bool? bEndOfSMEMASynchronization,
                ProxyBiz.Station objStation
                ) : 
                this(nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, null, objStation)
        {
        }
        /// <summary>
        /// This constructor is deprecated. Please use <see cref="M:StationInLine(ProxyArch.Session session)" /> to create the object on a specific session. If you use this constructor the object will be automatically created on the first session in the session pool.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine (int? nOptions,
                bool? bIsConveyorMode,
                ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
                ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
                bool? bDisableManualPCBBarcodeInput,
                bool? bEndOfSMEMASynchronization,
                bool? bInvertedOrientationInLine,
                ProxyBiz.Station objStation
                ) : 
                this(nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, null, null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, bInvertedOrientationInLine, objStation)
        {
        }

        /// <summary>
        /// The option value starts at 4 locally until server data is loaded.
        /// </summary>
        private int _fieldOptions = 4;

        private ProxyBizTypes.BarcodeReaderPosition _fieldLeftBarcodeReaderPosition = ProxyBizTypes.BarcodeReaderPosition.DefinedAtStation;

        private ProxyBizTypes.BarcodeReaderPosition _fieldRightBarcodeReaderPosition = ProxyBizTypes.BarcodeReaderPosition.DefinedAtStation;

        /// <summary>
        /// The id coupler is created once and only its value changes, so it can stay readonly.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldStationId = new ProxyArch.Objects.Coupler ();

        private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;

        private bool _fieldIsConveyorMode;

        private ConveyorShuttleOption _fieldInputShuttle;

        private ConveyorShuttleOption _fieldOutputShuttle;

        private bool _fieldDisableManualPCBBarcodeInput;

        private StationConveyorSystem _fieldStationConveyorSystem;

        private bool _fieldInvertedOrientationInLine;

        private Station _fieldStation;

        private bool _fieldEndOfSMEMASynchronization;

        #region CTORS

        /// <summary>
        /// This constructor creates and fills the <see cref="StationInLine" />.
        /// Use this constructor only if you connect to one SPI adapter only.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine (int? nOptions,
            bool? bIsConveyorMode,
            ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
            ProxyBiz.ConveyorShuttleOption objInputShuttle,
            ProxyBiz.ConveyorShuttleOption objOutputShuttle,
            ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
            bool? bDisableManualPCBBarcodeInput,
            bool? bEndOfSMEMASynchronization,
            bool? bInvertedOrientationInLine,
            ProxyBiz.Station objStation
        )
        {
            using (new Log4NetRuntimeContextScope("StationInLine"))
            {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)");
            }
            // All server calls of this constructor run inside one session transaction; it is
            // committed after the loop whether the loop ended by success or by running out of
            // attempts, and is left uncommitted only when an exception escapes.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                // The lock keeps other calls on this proxy from interleaving with the retry loop
                // and the state written by LoadData.
                lock (this.LockObject)
                {
                     while (i < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                     try
                     {
                         // While the session is initializing the alive check is skipped, so the
                         // create call can go out before the service has been confirmed alive.
                         if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                         {
                             // ForceCheckAlive receives the retry counter by reference, so a dead
                             // service uses up attempts instead of spinning forever on this
                             // continue.
                             ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                             continue;
                         }

                         // A fresh contract object is built on each attempt, so a retry never
                         // sends fields left over from a failed try.
                         var detachedParameter = new DataContract.StationInLine();
                         if (nOptions != null)
                            detachedParameter.Options = (int)nOptions;
                         if (bIsConveyorMode != null)
                            detachedParameter.IsConveyorMode = (bool)bIsConveyorMode;
                         if (objLeftBarcodeReaderPosition != null)
                            detachedParameter.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition;
                         // Shuttles are sent by object id only; the server resolves the full
                         // shuttle option from the id.
                         if (objInputShuttle != null)
                            detachedParameter.InputShuttle = new DataContract.ConveyorShuttleOption { OID_Long = objInputShuttle.OID_Long };
                         if (objOutputShuttle != null)
                            detachedParameter.OutputShuttle = new DataContract.ConveyorShuttleOption { OID_Long = objOutputShuttle.OID_Long };
                         if (objRightBarcodeReaderPosition != null)
                            detachedParameter.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition;
                         if (bDisableManualPCBBarcodeInput != null)
                            detachedParameter.DisableManualPCBBarcodeInput = (bool)bDisableManualPCBBarcodeInput;
                         if (bEndOfSMEMASynchronization != null)
                            detachedParameter.EndOfSMEMASynchronization = (bool)bEndOfSMEMASynchronization;
                         if (bInvertedOrientationInLine != null)
                            detachedParameter.InvertedOrientationInLine = (bool)bInvertedOrientationInLine;
                         // The station link is sent as its id; a null station leaves the link
                         // unset on the server.
                         if (objStation != null)
                            detachedParameter.Station_Long = objStation.OID_Long;

                         // The server builds the object from the detached contract and LoadData
                         // copies its returned state into this proxy; only null arguments are left
                         // out of the contract, so their values stay whatever the data contract
                         // itself starts with.
                         LoadData(GetChannel().CreateWithInitialData (detachedParameter));
                         // Marking the service alive only after a successful call lets the next
                         // call skip the alive check; a failed call leaves the flag to the error
                         // handler.
                         this.SessionInstance.IsServiceAlive = true;
                         // Leaving the loop here is the only success path; if all retry attempts
                         // are used up, the loop ends without creating anything and the
                         // transaction is still committed below.
                         break;
                     }
                     catch (CommunicationException wcfEx)
                     {
                         // The operation contract was not processed - so is save to call it again.
                         ReliableChannelHelper.HandleCommunicationError(ref i, wcfEx, this.SessionInstance);
                     }
                     catch (SocketException sockEx)
                     {
                         // There is a short period of time between connected clients
                         // and server start where the server is accepting the connection but not receiving objects.
                         // The operation contract was not processed - so is save to call it again.
                         ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                     }
                     catch (Exception ex)
                     {
                         // The log text names the full signature so the failing overload can be
                         // told apart from the session overload below.
                         Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation): Got exception!", Logger.LogLevel.Error, ex);
                         // Any exception other than a communication or socket error is not
                         // retried: it is logged and rethrown, and the transaction scope is
                         // disposed without a commit.
                         throw;
                     }
                     }
                }
                transaction.Commit ();
            }
            }
        }

        /// <summary>
        ///  This constructor creates and fills the <see cref = "StationInLine" />.
        /// </summary>
        public StationInLine (int? nOptions,
            bool? bIsConveyorMode,
            ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
            ProxyBiz.ConveyorShuttleOption objInputShuttle,
            ProxyBiz.ConveyorShuttleOption objOutputShuttle,
            ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
            bool? bDisableManualPCBBarcodeInput,
            bool? bEndOfSMEMASynchronization,
            bool? bInvertedOrientationInLine,
            ProxyBiz.Station objStation, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("StationInLine"))
            {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (this.LockObject)
                {
                     while (i < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                     try
                     {
                         // While the session is initializing the alive check is skipped, so the
                         // create call can go out before the service has been confirmed alive.
                         if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                         {
                             // The retry counter is passed by reference so a dead service consumes
                             // attempts rather than looping endlessly on this continue.
                             ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                             continue;
                         }

                         // A new contract object is built per attempt, so no field from a failed
                         // try leaks into the retry.
                         var detachedParameter = new DataContract.StationInLine();
                         if (nOptions != null)
                            detachedParameter.Options = (int)nOptions;
                         if (bIsConveyorMode != null)
                            detachedParameter.IsConveyorMode = (bool)bIsConveyorMode;
                         if (objLeftBarcodeReaderPosition != null)
                            detachedParameter.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition;
                         if (objInputShuttle != null)
                            detachedParameter.InputShuttle = new DataContract.ConveyorShuttleOption { OID_Long = objInputShuttle.OID_Long };
                         if (objOutputShuttle != null)
                            detachedParameter.OutputShuttle = new DataContract.ConveyorShuttleOption { OID_Long = objOutputShuttle.OID_Long };
                         if (objRightBarcodeReaderPosition != null)
                            detachedParameter.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition;
                         if (bDisableManualPCBBarcodeInput != null)
                            detachedParameter.DisableManualPCBBarcodeInput = (bool)bDisableManualPCBBarcodeInput;
                         if (bEndOfSMEMASynchronization != null)
                            detachedParameter.EndOfSMEMASynchronization = (bool)bEndOfSMEMASynchronization;
                         if (bInvertedOrientationInLine != null)
                            detachedParameter.InvertedOrientationInLine = (bool)bInvertedOrientationInLine;
                         if (objStation != null)
                            detachedParameter.Station_Long = objStation.OID_Long;

                         // Same create path as the session-less constructor, but on the session
                         // passed to the base constructor rather than the first session in the
                         // pool.
                         LoadData(GetChannel().CreateWithInitialData (detachedParameter));
                         this.SessionInstance.IsServiceAlive = true;
                         // Leaving the loop here is the only success path; after the last failed
                         // attempt the loop simply ends and the commit below still runs.
                         break;
                     }
                     catch (CommunicationException wcfEx)
                     {
                         // The operation contract was not processed - so is save to call it again.
                         ReliableChannelHelper.HandleCommunicationError(ref i, wcfEx, this.SessionInstance);
                     }
                     catch (SocketException sockEx)
                     {
                         // There is a short period of time between connected clients
                         // and server start where the server is accepting the connection but not receiving objects.
                         // The operation contract was not processed - so is save to call it again.
                         ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                     }
                     catch (Exception ex)
                     {
                         Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                         // Errors other than communication and socket failures are logged and
                         // rethrown without a retry, so the transaction is not committed.
                         throw;
                     }
                     }
                }
                transaction.Commit ();
            }
            }
        }

        /// <summary>
        ///  This constructor creates and fills the <see cref = "StationInLine" /> on the given session without conveyor shuttles.
        /// </summary>
        public StationInLine (int? nOptions,
                bool? bIsConveyorMode,
                ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
                ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
                bool? bDisableManualPCBBarcodeInput,
                bool? bEndOfSMEMASynchronization,
                ProxyBiz.Station objStation, ProxyArch.Objects.Session session
                ) : 
                this(nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, null, objStation, session)
        {
        }

        /// <summary>
        ///  This constructor creates and fills the <see cref = "StationInLine" /> on the given session without conveyor shuttles.
        /// </summary>
        public StationInLine (int? nOptions,
                bool? bIsConveyorMode,
                ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,
                ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,
                bool? bDisableManualPCBBarcodeInput,
                bool? bEndOfSMEMASynchronization,
                bool? bInvertedOrientationInLine,
                ProxyBiz.Station objStation, ProxyArch.Objects.Session session
                ) : 
                this(nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, null, null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, bInvertedOrientationInLine, objStation, session)
        {
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        ///  Provides access to the station object which is representing the physical device inside the assembly plant. Use this object and its properties to make settings regarding the received component data types or board dimensions. Also it offers access to the user administration of the device. The station object also represents the assembly device within the configuration process of the assembly plant.
        /// </summary>
        [Model(true)]
        public Station Station
        {
            get
            {
                try
                {
                    // The station is resolved lazily from the stored id on first read and then
                    // cached; if no id is loaded the getter returns null.
                    if (this._fieldStation == null && 
                        this._fieldStationId.IsLoaded)
                        this._fieldStation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(this.SessionInstance, this._fieldStationId);
                    return this._fieldStation;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationInLine:ProxyBiz.Station Station: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Setting the same station again, or null when no station is linked, returns
                // without a server call, a rollback entry or a reload.
                if ((this._fieldStation != null && this._fieldStation.Equals ((object)value)) || ( !this._fieldStationId.IsLoaded && null == value))
                    return;

                using (new Log4NetRuntimeContextScope("Station"))
                {
                    bool needsReload = false;

                    // The new station must belong to the same session as this object before
                    // anything is sent to the server.
                    this.ValidateObjectSessionInstances (value);

                    using (var transaction = new TransactionScope (this.SessionInstance))
                    {
                        int i = 0;
                        lock (this.LockObject)
                        {
                            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                         ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref i);
                                         continue;
                                    }

                                    if (value != null)
                                    {
                                       // The server link is written first; the local id, the
                                       // rollback entry and the cached station change only after
                                       // that call returns, so a failed call leaves local state
                                       // untouched.
                                       this.GetChannel().set_StationRef_Long (this.OID_Long, this.ParentId_Long, this.ServerObjectId, System.Convert.ToInt64 (value.OID_Long));
                                       this._fieldStationId.SetOID (value.OID_Long, this.SessionInstance);
                                 
                                       // The old station is recorded before it is overwritten so
                                       // an undo can restore it.
                                       this.RollbackManager.Set (this._fieldStation, Proxy.Types.PropertyId.StationInLine_StationRef, this);
                                       this._fieldStation = value;
                                    }
                                    else
                                    {
                                       // Clearing uses a separate server operation that takes
                                       // null, and the stored id is reset to 0 to mark no station
                                       // as linked.
                                       this.GetChannel().set_Station_Long (this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                       this._fieldStationId.SetOID (0, this.SessionInstance);

                                       // The old station is recorded for undo before the cache is
                                       // cleared.
                                       this.RollbackManager.Set (this._fieldStation, Proxy.Types.PropertyId.StationInLine_StationRef, this);
                                       this._fieldStation = null;
                                    }

                                    // The reload is deferred until after the commit so that it
                                    // reads the committed state rather than the state inside the
                                    // open transaction.
                                    needsReload = true;

                                    this.SessionInstance.IsServiceAlive = true;
                                break;
                                }
                                catch (CommunicationException wcfEx)
                                {
                                    // The operation contract was not processed - so is save to call it again.
                                    ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                                }
                                catch (SocketException sockEx)
                                {
                                    // There is a short period of time between connected clients
                                    // and server start where the server is accepting the connection but not receiving objects.
                                    // The operation contract was not processed - so is save to call it again.
                                    ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationInLine:ProxyBiz.Station Station: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit ();
                        // Reload runs only after a successful server write; when all attempts fail
                        // no reload happens.
                        if (needsReload)
                            this.Reload ();
                    }
                }
            }
        }
        /// <summary>
        ///  Indicates if input conveyor is empty
        ///
        ///  Changed meaning starting from SIPLACE Pro V3.94.02:<BR /> This flag represents to SIPLACE Pro the empty status of the transport system to the station (INPUT of the station).<BR /> Before it represented the availability of space at the station.
        /// </summary>
        [Model(false)]
        public bool IsInputConveyorConfigued
        {
            get
            {
                // If every retry attempt fails, the getter returns false instead of throwing, so
                // false can also mean the value was never read.
                var returnValue = false;
                using (new Log4NetRuntimeContextScope("IsInputConveyorConfigued"))
                {
                int i = 0;
                lock (this.LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                    try
                    {
                       if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                       {
                          ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref i);
                          continue;
                       }

                       // The value is read from the server on every access and is never cached
                       // locally.
                       returnValue = this.GetChannel().get_IsInputConveyorConfigued_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                       this.SessionInstance.IsServiceAlive = true;
                       break;	
                    }
                    catch (CommunicationException wcfEx)
                    {
                       // The operation contract was not processed - so is save to call it again.
                       ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                       // There is a short period of time between connected clients
                       // and server start where the server is accepting the connection but not receiving objects.
                       // The operation contract was not processed - so is save to call it again.
                       ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog ("StationInLine:bool IsInputConveyorConfigued: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
               }
               return returnValue;
               }			
            }
            set
            {
                using (new Log4NetRuntimeContextScope("IsInputConveyorConfigued"))
                {
                // Unlike the getter, the setter wraps the write in a session transaction,
                // committed even when all attempts were used up without success.
                using (var transaction = new TransactionScope (this.SessionInstance))
                {
                    int i = 0;
                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref i);
                                continue;
                            }

                            // The flag is written straight to the server; the proxy keeps no local
                            // copy and records no undo entry for it.
                            this.GetChannel().set_IsInputConveyorConfigued_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException wcfEx)
                        {
                            // The operation contract was not processed - so is save to call it again.
                            ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                        }
                        catch (SocketException sockEx)
                        {
                            // There is a short period of time between connected clients
                            // and server start where the server is accepting the connection but not receiving objects.
                            // The operation contract was not processed - so is save to call it again.
                            ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog ("StationInLine:bool IsInputConveyorConfigued: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        }
                    }
                    transaction.Commit ();
                }
                }
            }
        }
        /// <summary>
        ///  Indicates that a board present on the output conveyor, at the station, can be transferred to the next station.
        ///
        ///  Changed meaning starting from SIPLACE Pro V3.94.02:<BR /> This flag represents to SIPLACE Pro the empty status of the transport system from the station (OUTPUT of the station).<BR /> Before representing to SIPLACE Pro the status of fully empty at the station.
        /// </summary>
        [Model(false)]
        public bool IsOutputConveyorConfigued
        {
            get
            {
                // If every retry attempt fails, the getter returns false instead of throwing, so
                // false can also mean the value was never read.
                var returnValue = false;
                using (new Log4NetRuntimeContextScope("IsOutputConveyorConfigued"))
                {
                int i = 0;
                lock (this.LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                    try
                    {
                       if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                       {
                          ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref i);
                          continue;
                       }

                       // The value is read from the server on every access and is never cached
                       // locally.
                       returnValue = this.GetChannel().get_IsOutputConveyorConfigued_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                       this.SessionInstance.IsServiceAlive = true;
                       break;	
                    }
                    catch (CommunicationException wcfEx)
                    {
                       // The operation contract was not processed - so is save to call it again.
                       ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                       // There is a short period of time between connected clients
                       // and server start where the server is accepting the connection but not receiving objects.
                       // The operation contract was not processed - so is save to call it again.
                       ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog ("StationInLine:bool IsOutputConveyorConfigued: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    }
               }
               return returnValue;
               }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("IsOutputConveyorConfigued"))
                {
                // The write runs in a session transaction that is committed even when all attempts
                // failed without an exception escaping.
                using (var transaction = new TransactionScope (this.SessionInstance))
                {
                    int i = 0;
                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref i);
                                continue;
                            }

                            // The flag is written straight to the server; the proxy keeps no local
                            // copy and records no undo entry for it.
                            this.GetChannel().set_IsOutputConveyorConfigued_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException wcfEx)
                        {
                            // The operation contract was not processed - so is save to call it again.
                            ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                        }
                        catch (SocketException sockEx)
                        {
                            // There is a short period of time between connected clients
                            // and server start where the server is accepting the connection but not receiving objects.
                            // The operation contract was not processed - so is save to call it again.
                            ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog ("StationInLine:bool IsOutputConveyorConfigued: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        }
                    }
                    transaction.Commit ();
                }
                }
            }
        }
        #endregion
        #region METHODS

        /// <summary>
        /// Asks the server for the largest board width that fits the given conveyor lane with the
        /// default fixed rail positions; the return value is the server's result and the width
        /// comes back through the out parameter.
        /// </summary>
        public bool GetMaxBoardWidthForDefaultFixedRailPositions (int iConveyorLaneId, ProxyBizTypes.StationPlacementMode nPlacementMode, out double dMaxBoardWidth)
        {
            var returnValue = false;
            using (new Log4NetRuntimeContextScope("GetMaxBoardWidthForDefaultFixedRailPositions"))
            {
            try
            {
            var ParameterSet1 = iConveyorLaneId;
            // The placement mode is sent as its integer value, so the server must agree on the
            // enum numbering.
            var ParameterSet2 = (int)nPlacementMode;
            // The out parameter is set before any server call, so it reads 0.0 whenever every
            // attempt fails and the method returns false.
            dMaxBoardWidth = 0.0;

            int i = 0;
            lock (this.LockObject)
            {
                // Unlike the other calls here, this loop does no alive check before calling, so
                // each attempt goes straight to the channel.
                while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                try
                {
                    double localargOutParameter;
                    returnValue = GetChannel().GetMaxBoardWidthForDefaultFixedRailPositions_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ParameterSet1, ParameterSet2, out localargOutParameter);
                    // The server result is copied into the out parameter only after the call
                    // succeeds, so a failed attempt leaves 0.0 or the value from an earlier step.
                    dMaxBoardWidth = localargOutParameter;
                    // The service is not marked alive after a success here, unlike the property
                    // accessors.
                    break;
                }
                catch (CommunicationException wcfEx)
                {
                    // The operation contract was not processed - so is save to call it again.
                    ReliableChannelHelper.HandleCommunicationError (ref i, wcfEx, this.SessionInstance);
                }
                catch (SocketException sockEx)
                {
                    // There is a short period of time between connected clients
                    // and server start where the server is accepting the connection but not receiving objects.
                    // The operation contract was not processed - so is save to call it again.
                    ReliableChannelHelper.HandleCommunicationError (ref i, sockEx, this.SessionInstance);
                }
                }
            }

            }
            catch (Exception ex)
            {
                 // Only errors that are not communication or socket failures reach this handler:
                 // they are logged and rethrown without a retry.
                 Logger.DoLog ("StationInLine:GetMaxBoardWidthForDefaultFixedRailPositions(): Got exception!", Logger.LogLevel.Error, ex);
                   throw;
            }
            }
            return returnValue;
        }
        #endregion
        #region SERIALIZATION

        /// <summary>
        /// Restores the session and the cache registration after de-serialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
           // Deserialization cannot know the original session, so the object is attached to the
           // session set aside for deserialization.
           SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
           // With no session available the cache registration is skipped, but the parents are
           // still restored below.
           if (this._session != null)
           {
              // Only resource objects are registered in the static non-server cache, keyed by
              // their id.
              if (this.IsResourceObject)
              {
                 this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
              }
           }
           // Parent links are restored last, after the session and cache registration are in
           // place.
           this.SetParentsAfterDeserialization();
        }

        #endregion
    }
}
