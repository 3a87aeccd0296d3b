/*
 * Client-side proxy for a station-in-line record kept by a remote service. Each instance caches a
 * few settings, four owned sub-objects and a lazily resolved Station reference. It reaches the
 * service through a channel fetched on every call. Constructors, Reload and the internal
 * constructors all pass server data contracts into LoadData, which fills the fields under a lock.
 * Cached setters first send the value, then record the old value with RollbackManager for
 * IUndo.Undo, then update the field, inside a TransactionScope committed after a retry loop. Many
 * other properties are not cached and call the service on every access, and server notifications
 * patch the cached state.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// SIPLACE Pro object type "StationInLine".
    /// </summary>
    [Serializable]
    public sealed class StationInLine  : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Owned sub-object. LoadData refreshes the current instance in place when the incoming
        /// data has the same OID and object type. Otherwise it takes the instance
        /// ObjectInstanceHelper returns for the input-shuttle association id. A null in the data
        /// clears the field. The InputShuttle setter and Undo also attach and detach it in the
        /// sub-object cache.
        /// </summary>
        private ConveyorShuttleOption _fieldInputShuttle;  
        /// <summary>
        /// Handled the same way as the input shuttle, but under the output-shuttle association id
        /// and property id. It is searched, collected and deleted after the input shuttle in every
        /// traversal method of this class.
        /// </summary>
        private ConveyorShuttleOption _fieldOutputShuttle;  
        /// <summary>
        /// No public setter exists for this field. Only LoadData, create notifications, update
        /// notifications and delete notifications assign it, so its lifetime is driven entirely by
        /// server data.
        /// </summary>
        private StationConveyorSystem _fieldStationConveyorSystem;  
        /// <summary>
        /// Changed only by LoadData and by server notifications, like the conveyor system. It is
        /// the last of the four owned sub-objects in every search and collection order used below.
        /// </summary>
        private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;  
        /// <summary>
        /// Cache of the referenced Station proxy, built lazily from _fieldStationId. LoadData
        /// always sets it back to null, so the first read of Station after a load or reload
        /// rebuilds it from the coupler's OID.
        /// </summary>
        private Station _fieldStation;  
        /// <summary>
        /// Cached copy of EndOfSMEMASynchronization. LoadData, the setter after a successful server
        /// call, update notifications and Undo all write it, and the getter never contacts the
        /// server.
        /// </summary>
        private bool _fieldEndOfSMEMASynchronization;  
        /// <summary>
        /// Starts at 4, matching the DefaultValue attribute on Options. This value is visible only
        /// until LoadData copies the server's value in.
        /// </summary>
        private int _fieldOptions = 4;  
        /// <summary>
        /// These initial values are the declared defaults. They are only seen on an object that has
        /// not yet been loaded, such as one built by the association-id constructor without any
        /// notification data.
        /// </summary>
        private bool _fieldIsConveyorMode = false;  
        /// <summary>
        /// Stored as the proxy enum but carried as an int. LoadData casts
        /// LeftBarcodeReaderPosition_Int into this type and the setter casts it back. The proxy
        /// enum and the service's numbering therefore have to share the same numeric values.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition _fieldLeftBarcodeReaderPosition = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation;  
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition _fieldRightBarcodeReaderPosition = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation;  
        private bool _fieldDisableManualPCBBarcodeInput = false;  
        private bool _fieldInvertedOrientationInLine = false;  
        /// <summary>
        /// Holds only the OID of the referenced Station. The field is readonly, so one coupler
        /// instance lives as long as this object. LoadData, the Station setter and Undo change its
        /// OID in place through SetOID instead of replacing it.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStationId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();  
        #region Constructors

        /// <summary>
        /// Default constructor. Initializes object with default values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]	
        public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, ConveyorShuttleOption objInputShuttle, ConveyorShuttleOption objOutputShuttle, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Nullable<bool> bInvertedOrientationInLine, Station objStation)
        {
            // This overload takes no session, so the implicit base constructor call decides
            // SessionInstance. The session-taking overload below repeats the same steps after
            // passing its session to the base class.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                // The message is one string literal. The expressions written inside it are never
                // evaluated, so the debug log shows parameter names rather than argument values.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)");
            }
            // The scope spans the whole retry loop and is committed once after it. A
            // non-communication exception is rethrown from inside the using block, so Commit is
            // skipped and only the scope's disposal runs.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The retry counter is handed by ref to the ReliableChannelHelper calls. The loop
                // ends on the first successful create (break) or once the counter reaches
                // MaxNumberOfRetryAttempts. With a limit of 0 the body never runs, nothing is
                // loaded, and the transaction still commits.
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session has marked the service dead and is not initializing,
                        // this pass only runs the alive check and then loops again. During
                        // initialization the create is attempted even if IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
							// Builds the data contract sent to the server. Each nullable argument
							// is copied only when it has a value, so a null leaves that contract
							// field at whatever the new contract object starts with, not at this
							// proxy's field defaults.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine objStationInLine = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine();
                            if( nOptions.HasValue )
							{
								objStationInLine.Options = nOptions.Value;
							}
                            if( bIsConveyorMode.HasValue )
							{
								objStationInLine.IsConveyorMode = bIsConveyorMode.Value;
							}
                            // The left reader position is sent through the _Int member as its
                            // numeric value. For example, an enum member whose value is 2 goes out
                            // as LeftBarcodeReaderPosition_Int = 2.
                            if( objLeftBarcodeReaderPosition.HasValue )
							{
								objStationInLine.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition.Value;
							}
                            // Shuttles go out by reference. A new contract ConveyorShuttleOption
                            // carries only the OID of the caller's proxy shuttle, and none of its
                            // other settings are copied.
                            if( objInputShuttle != null)
							{
								objStationInLine.InputShuttle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption() { OID = objInputShuttle.OID };
							}
                            if( objOutputShuttle != null)
							{
								objStationInLine.OutputShuttle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption() { OID = objOutputShuttle.OID };
							}
                            if( objRightBarcodeReaderPosition.HasValue )
							{
								objStationInLine.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition.Value;
							}
                            if( bDisableManualPCBBarcodeInput.HasValue )
							{
								objStationInLine.DisableManualPCBBarcodeInput = bDisableManualPCBBarcodeInput.Value;
							}
                            if( bEndOfSMEMASynchronization.HasValue )
							{
								objStationInLine.EndOfSMEMASynchronization = bEndOfSMEMASynchronization.Value;
							}
                            if( bInvertedOrientationInLine.HasValue )
							{
								objStationInLine.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
							}
                            // The Station is sent as its bare OID. A null objStation leaves the
                            // contract's Station field unset.
                            if( objStation != null)
							{
								objStationInLine.Station = objStation.OID;
							}
                            // The server returns the stored record, and LoadData copies it into
                            // the fields and registers this proxy in the session's object cache.
                            // The OID, and any value the server chose, reach the proxy this way.
                            LoadData(GetChannel().CreateWithInitialData(objStationInLine));
                            // A successful call shows the service is reachable, so the session
                            // flag is set for every later call.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Channel faults are retried. The helper receives the counter by ref and
                        // decides how far it advances, so a transient failure leads to another
                        // loop pass instead of leaving the constructor.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the constructor's signature and
                        // rethrown unchanged. This leaves the loop at once and skips the commit
                        // below.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Reached after a successful create, or after the retry limit is used up with no
                // success. The transaction is committed in both cases.
                trans.Commit();
            }
        }
        
        /// <summary>
        /// Custom constructor. Initializes object with custom values.
        /// </summary>
        public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, ConveyorShuttleOption objInputShuttle, ConveyorShuttleOption objOutputShuttle, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Nullable<bool> bInvertedOrientationInLine, Station objStation, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session )
        {
            // Same steps as the obsolete overload with the same arguments. The caller's session
            // has already been handed to the base constructor, so SessionInstance, the channel
            // lookup, the object cache and the retry limit all come from that session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine(nOptions,bIsConveyorMode,(DataContractBizTypes.BarcodeReaderPosition)(int)objLeftBarcodeReaderPosition,objInputShuttle==null?0:objInputShuttle.OID,objOutputShuttle==null?0:objOutputShuttle.OID,(DataContractBizTypes.BarcodeReaderPosition)(int)objRightBarcodeReaderPosition,bDisableManualPCBBarcodeInput,bEndOfSMEMASynchronization,bInvertedOrientationInLine,objStation==null?0:objStation.OID)");
            }
            // The scope is opened on the caller's session, so the create joins that session's
            // transaction and is committed once after the retry loop.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service is probed instead of called, and the loop then repeats.
                        // While the session is still initializing, the create is attempted even if
                        // the alive flag is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
							// The contract is filled only from arguments that carry a value. For
							// example, nOptions = 4 with nulls everywhere else sends Options = 4
							// and leaves every other contract field at its initial value.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine objStationInLine = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine();
                            if( nOptions.HasValue )
							{
								objStationInLine.Options = nOptions.Value;
							}
                            if( bIsConveyorMode.HasValue )
							{
								objStationInLine.IsConveyorMode = bIsConveyorMode.Value;
							}
                            if( objLeftBarcodeReaderPosition.HasValue )
							{
								objStationInLine.LeftBarcodeReaderPosition_Int = (int)objLeftBarcodeReaderPosition.Value;
							}
                            // Each shuttle enters the contract as a new contract object holding
                            // only the proxy shuttle's OID. A null argument leaves the contract's
                            // shuttle field untouched.
                            if( objInputShuttle != null)
							{
								objStationInLine.InputShuttle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption() { OID = objInputShuttle.OID };
							}
                            if( objOutputShuttle != null)
							{
								objStationInLine.OutputShuttle = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption() { OID = objOutputShuttle.OID };
							}
                            if( objRightBarcodeReaderPosition.HasValue )
							{
								objStationInLine.RightBarcodeReaderPosition_Int = (int)objRightBarcodeReaderPosition.Value;
							}
                            if( bDisableManualPCBBarcodeInput.HasValue )
							{
								objStationInLine.DisableManualPCBBarcodeInput = bDisableManualPCBBarcodeInput.Value;
							}
                            if( bEndOfSMEMASynchronization.HasValue )
							{
								objStationInLine.EndOfSMEMASynchronization = bEndOfSMEMASynchronization.Value;
							}
                            if( bInvertedOrientationInLine.HasValue )
							{
								objStationInLine.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
							}
                            // The Station reference is reduced to its OID. When objStation is null
                            // the contract's Station field keeps its initial value.
                            if( objStation != null)
							{
								objStationInLine.Station = objStation.OID;
							}
                            // LoadData applies the returned record under the object's lock. The
                            // cached fields then hold what the server stored, which replaces the
                            // values the caller passed.
                            LoadData(GetChannel().CreateWithInitialData(objStationInLine));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        // Communication and socket failures share one handler, which receives the
                        // session and the counter and decides whether another pass happens.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The logged signature names the session overload, which tells this
                        // failure apart from the obsolete constructor's in the log.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine(int? nOptions,bool? bIsConveyorMode,ProxyBizTypes.BarcodeReaderPosition? objLeftBarcodeReaderPosition,ProxyBiz.ConveyorShuttleOption objInputShuttle,ProxyBiz.ConveyorShuttleOption objOutputShuttle,ProxyBizTypes.BarcodeReaderPosition? objRightBarcodeReaderPosition,bool? bDisableManualPCBBarcodeInput,bool? bEndOfSMEMASynchronization,bool? bInvertedOrientationInLine,ProxyBiz.Station objStation, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit also runs when no create call succeeded within the retry limit.
                trans.Commit();
            }
        }

        /// <summary>
        /// Default constructor. Initializes object with default values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Station objStation) : this( nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, (ConveyorShuttleOption)null, (ConveyorShuttleOption)null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, (Nullable<bool>)null, objStation)
		{}

        /// <summary>
        /// Custom constructor. Initializes object with custom values.
        /// </summary>
        public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Station objStation, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	: this( nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, (ConveyorShuttleOption)null, (ConveyorShuttleOption)null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, (Nullable<bool>)null, objStation, session)
	{}

        /// <summary>
        /// Default constructor. Initializes object with default values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Nullable<bool> bInvertedOrientationInLine, Station objStation) : this( nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, (ConveyorShuttleOption)null, (ConveyorShuttleOption)null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, bInvertedOrientationInLine, objStation)
		{}

        /// <summary>
        /// Custom constructor. Initializes object with custom values.
        /// </summary>
        public StationInLine(Nullable<int> nOptions, Nullable<bool> bIsConveyorMode, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objLeftBarcodeReaderPosition, Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition> objRightBarcodeReaderPosition, Nullable<bool> bDisableManualPCBBarcodeInput, Nullable<bool> bEndOfSMEMASynchronization, Nullable<bool> bInvertedOrientationInLine, Station objStation, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	: this( nOptions, bIsConveyorMode, objLeftBarcodeReaderPosition, (ConveyorShuttleOption)null, (ConveyorShuttleOption)null, objRightBarcodeReaderPosition, bDisableManualPCBBarcodeInput, bEndOfSMEMASynchronization, bInvertedOrientationInLine, objStation, session)
	{}
	#endregion
#region Model Properties
                /// <summary>
        /// SIPLACE Pro object type "Station".
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station Station 
        { 
		    // Resolves the reference lazily. A Station is built from the coupler only when nothing
		    // is cached and the coupler reports IsLoaded, and later reads reuse that instance.
		    // Because LoadData clears the cache, the first read after a reload resolves again.
		    get
		    {
                try
                {
                    if ((_fieldStation == null) && (_fieldStationId.IsLoaded))
                    {
                        // ObjectInstanceHelper is asked for the Station proxy matching the coupler
                        // in this session, and the result is kept in _fieldStation for later
                        // reads.
                        _fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(SessionInstance, _fieldStationId);
                    }
                    // Null is returned when nothing is cached and the coupler is not loaded, for
                    // example before any Station was referenced.
                    return _fieldStation;
                }
                catch (System.Exception ex)
                {
                    // A resolution failure is logged and rethrown. The cache stays null, so the
                    // next read tries again.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBiz.Station Station: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
		    }
		    // Sends the new reference to the server, records the old instance for undo, updates
		    // the coupler and cache, and commits. It then reloads the whole object, so every
		    // cached field is refreshed as well.
		    set
		    {
		        // Returns early, with no server call, transaction or reload, when the coupler's
		        // Equals accepts the new value.
		        if((_fieldStationId != null && _fieldStationId.Equals(value)) || (_fieldStationId == null && value == null) )
		        {
		            return;
		        }
                // Becomes true only after a server call succeeds. The reload after commit
                // therefore runs only when the reference really changed on the server.
                bool bCoupledOther = false;
		        // The new value is checked against this object's session once, before the
		        // transaction opens and outside the retry loop.
		        ValidateObjectSessionInstances(value);
                 using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                 {
                     int nRetryAttempt = 0;
                     while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // A non-null Station is linked by OID through set_StationRef.
                                // Clearing goes through set_Station with null, and the coupler is
                                // then set to OID 0.
                                if (value != null)
                                {
                                    GetChannel().set_StationRef(OID, ParentId, ServerObjectId, value.OID);
                                    // The coupler is updated first, then the rollback record, then
                                    // the cache. RollbackManager.Set receives the old cached
                                    // instance, so it must run before _fieldStation is
                                    // overwritten, or Undo would restore the new value.
                                    _fieldStationId.SetOID(value.OID, SessionInstance);                
                                    RollbackManager.Set(_fieldStation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, this);
                                    _fieldStation = value;
                                }
                                else
                                {
                                    GetChannel().set_Station(OID, ParentId, ServerObjectId, null);
                                    _fieldStationId.SetOID(0, SessionInstance);                
                                    // Clearing records the previous Station the same way, so Undo
                                    // can restore it and put its OID back into the coupler.
                                    RollbackManager.Set(_fieldStation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, this);
                                    _fieldStation = null;
                                }
                                // Marks that a server change happened. It is read after Commit to
                                // decide whether Reload runs.
                                bCoupledOther = true;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBiz.Station Station: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                     }
                     // Commit comes before Reload, so the reload reads the committed state. If the
                     // retry limit ran out without a successful call, bCoupledOther stays false
                     // and no reload happens.
                     trans.Commit();
                     if( bCoupledOther )
                     {
                         // Reload fetches the full record and runs LoadData, which sets
                         // _fieldStation back to null. The Station just assigned is therefore
                         // resolved again from the coupler on the next read.
                         Reload();
                     }
                 }
            }
		}

        /// <summary>
        /// Internal use only.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsInputConveyorConfigued 
        { 
		    // Nothing is cached here. Every read is a server round trip inside the retry loop, and
		    // false comes back when no call succeeds before the limit.
		    get
		    {
                bool bIsInputConveyorConfigued = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The value comes straight from the channel and is only held in the
                            // local variable until it is returned.
                            bIsInputConveyorConfigued  = GetChannel().get_IsInputConveyorConfigued(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsInputConveyorConfigued: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsInputConveyorConfigued;
            }
		    // Writes straight to the server inside a transaction. There is no equality check and
		    // no RollbackManager record, so every assignment costs a server call and Undo cannot
		    // restore the previous value.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // No local field is changed, so the next read asks the server
                                // again.
                                GetChannel().set_IsInputConveyorConfigued(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsInputConveyorConfigued: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop, whether or not the set call succeeded within the
                    // retry limit.
                    trans.Commit();
                }
            }
		}

        /// <summary>
        /// Internal use only.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsOutputConveyorConfigued 
        { 
		    // Pass-through read of get_IsOutputConveyorConfigued. The separate property
		    // IsOutputConveyorConfigured calls a different channel operation,
		    // get_IsOutputConveyorConfigured.
		    get
		    {
                bool bIsOutputConveyorConfigured = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // Only the local variable is set; nothing is stored on the object, so
                            // repeated reads call the server each time.
                            bIsOutputConveyorConfigured  = GetChannel().get_IsOutputConveyorConfigued(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorConfigued: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsOutputConveyorConfigured;
            }
		    // Pass-through setter. The value goes to set_IsOutputConveyorConfigued with no
		    // equality check, no cached field and no undo record.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_IsOutputConveyorConfigued(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorConfigued: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop, even when the retry limit was used up.
                    trans.Commit();
                }
            }
		}
		
        /// <summary>
        /// Internal use only.
        /// </summary>
        public bool GetMaxBoardWidthForDefaultFixedRailPositions(int iConveyorLaneId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode nPlacementMode, out double dMaxBoardWidth)
        {
            // Returns the server's success flag and passes the width back through the out
            // parameter. Unlike the property accessors there is no alive check and no
            // IsServiceAlive update. Only channel and socket faults are retried; everything else
            // goes to the outer catch.
            bool bResult = false;
            try
            {
                int nConveyorLaneId = iConveyorLaneId;
                // The placement mode is reduced to its int value because the channel operation
                // takes the _Int form.
                int nPlacementMode2 = (int)nPlacementMode;
                // An out parameter must be assigned on every return path. Setting it to 0 here
                // covers runs where no call succeeds: with MaxNumberOfRetryAttempts = 0 the loop
                // is skipped and the method returns false with a width of 0.
                dMaxBoardWidth = 0;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The channel writes its out value into a local, which is copied to the
                        // caller's parameter only after the call returns normally.
                        double dMaxBoardWidth2;
                        bResult = GetChannel().GetMaxBoardWidthForDefaultFixedRailPositions_Int(this.OID, ParentId, ServerObjectId, nConveyorLaneId, nPlacementMode2, out dMaxBoardWidth2);
                        dMaxBoardWidth = dMaxBoardWidth2;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                }
                // bResult still holds false if no call succeeded.
                return bResult;
            }
            catch (System.Exception ex)
            {
                // Any exception that leaves the retry loop is logged once here and rethrown.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:GetMaxBoardWidthForDefaultFixedRailPositions(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
        #region System.Runtime.Serialization.ISerializable methods
        /// <summary>
        /// Runs after the whole object graph has been deserialized. It binds the object to the
        /// deserialization session, registers resource objects in that session's static cache, and
        /// then restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first, because the cache registration below reads _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if( (_session != null) && (IsResourceObject == true) )
            {
                // Only resource objects enter the static non-server cache, keyed by OID. Other
                // objects are not registered during deserialization.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Call the helper method to set the parent IObject values
            SetParentsAfterDeserialization();
        }
        #endregion
    
        #region Core object methods

        /// <summary>
        /// Default constructor. Initializes object with default values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine()
        {
            // Creates an empty record on the server with no initial data. Unlike the constructors
            // that send initial values, this one opens no transaction scope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine()");
            }
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A dead, non-initializing service is probed instead of called; the create
                    // runs only while the service counts as alive or during initialization.
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // Create returns the new record and LoadData applies it, so the OID and
                        // every setting come from the server rather than from the field defaults.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    // Rethrowing ends the retry loop; nothing is committed because this
                    // constructor has no transaction.
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor that takes a Session to use.
        /// </summary>
        /// <param name="session">The Session to use for this object.</param>
        public StationInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session )
        {
            // The debug text is the same as the parameterless constructor's, although this
            // overload received a session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine()");
            }
            // Same retry pattern with the caller's session: probe when the service is dead,
            // otherwise create, and let the helper handle channel faults.
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // The record is created empty on the server, and LoadData fills this proxy
                        // from the reply.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the server, for example when a parent loads its
        /// children. Nothing is sent to the server.
        /// </summary>
        internal StationInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session )
        {
            // The parent is set first. AddToServerObjectSubObjectCache then runs after LoadData,
            // once SetOid has assigned the OID.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also keeps the association id, which
        /// OnUpdatedAssociation later sends to the server as an int.
        /// </summary>
        internal StationInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session )
        {
            // Passes false as the second SetParent argument, where the first internal constructor
            // passes true.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract. The base
        /// constructor receives the notification, the object type is set explicitly, and any
        /// embedded update packets are applied before the object counts as loaded.
        /// </summary>
        internal StationInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session, notificationCreate )
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);

            // A create notification may carry no update part. In that case every field keeps its
            // declared default.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though LoadData never ran, so the fields hold only defaults and
            // the values from the update packets.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy for a given association without contacting the server. It is
        /// marked loaded at once, and the fields keep their defaults until a notification or
        /// LoadData changes them.
        /// </summary>
        internal StationInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base( session )
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for base-typed data. Anything that is not this type's data contract is
        /// ignored silently rather than rejected.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine objStationInLine = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine;
            if( objStationInLine != null )
            {
                LoadData(objStationInLine);
            }
        }

        /// <summary>
        /// Copies a server data contract into this proxy while holding LockObject. It remaps
        /// temporary OIDs, registers the object in the session caches, copies the primitive fields,
        /// reuses or replaces the four owned sub-objects, and stores the Station OID in the coupler
        /// for lazy resolution.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again, so later data
                // for it is ignored and Reload leaves it unchanged.
                if ((IsLoaded == true) && (IsResourceObject == true))
                    return;

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StationInLine with OID: {0}", data.OID);
                // IsLoaded is false while the fields are replaced and becomes true only at the
                // end. If an exception escapes midway, the object stays marked as not loaded.
                IsLoaded = false;
                // If the object that we are loading has a negative OID we can assume this was from a transaction where the object was created with a dummy OID and we 
                // will search through our list of previous OID transformations to see if this item was transformed to a new OID.
                if (data.OID < 0)
                {
                    // Example: data.OID is -3 and MapOids maps -3 to 1250. The contract's OID is
                    // rewritten to 1250 before SetOid, so the proxy is cached under the permanent
                    // id. A negative OID without a mapping is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Remap OID
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid runs before the cache calls below, which key their entries by OID.
                SetOid(data.OID);
                base.LoadData(data);
                
                // Registered both as a referenced and as a newly created non-server object before
                // any field is filled in.
                SessionInstance.ObjectCache.AddNonServerReference(OID, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // Primitive values are copied without comparison or rollback records; LoadData
                // overwrites local changes with the server's state.
                _fieldOptions = data.Options;
                _fieldIsConveyorMode = data.IsConveyorMode;
                // The ints are cast straight to the proxy enum without a range check. An int with
                // no named member is kept as an unnamed enum value.
                _fieldLeftBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)data.LeftBarcodeReaderPosition_Int;
                _fieldRightBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)data.RightBarcodeReaderPosition_Int;
                _fieldDisableManualPCBBarcodeInput = data.DisableManualPCBBarcodeInput;
                _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
                _fieldEndOfSMEMASynchronization = data.EndOfSMEMASynchronization;
			    // Reuse rule for each owned sub-object. If the cached instance has the same OID
			    // and object type as the incoming one, it is refreshed in place, so references
			    // held elsewhere stay valid. Otherwise the field takes the instance
			    // ObjectInstanceHelper returns for this parent and association id. A null in the
			    // data clears the field.
			    if (data.InputShuttle != null)
                {
                    // The contract carries the object type as an int, which is cast to ObjectType
                    // for the comparison.
                    if( (_fieldInputShuttle != null) && (_fieldInputShuttle.OID == data.InputShuttle.OID) && (_fieldInputShuttle.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.InputShuttle.ObjectType_Int) )
                    {
                        _fieldInputShuttle.LoadData(data.InputShuttle);    
                    }
                    else
                    {
                      // Example: the cached shuttle has OID 17 and the data has OID 18. The match
                      // fails, so the field is switched to the instance the helper returns for OID
                      // 18.
                      _fieldInputShuttle =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance,  data.InputShuttle, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spInputShuttle, false);
                    }
                }
                else
                {
                    // The old instance is only dropped from this field. Unlike the setters and
                    // Undo, this path does not detach it from the sub-object cache.
                    _fieldInputShuttle = null;
                }
			    // Same reuse-or-replace rule for the output shuttle, under its own association id.
			    if (data.OutputShuttle != null)
                {
                    if( (_fieldOutputShuttle != null) && (_fieldOutputShuttle.OID == data.OutputShuttle.OID) && (_fieldOutputShuttle.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.OutputShuttle.ObjectType_Int) )
                    {
                        _fieldOutputShuttle.LoadData(data.OutputShuttle);    
                    }
                    else
                    {
                      _fieldOutputShuttle =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance,  data.OutputShuttle, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spOutputShuttle, false);
                    }
                }
                else
                {
                    _fieldOutputShuttle = null;
                }
			    // The conveyor system follows the same rule. Since it has no public setter, this
			    // is one of the few places where the reference changes.
			    if (data.StationConveyorSystem != null)
                {
                    if( (_fieldStationConveyorSystem != null) && (_fieldStationConveyorSystem.OID == data.StationConveyorSystem.OID) && (_fieldStationConveyorSystem.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.StationConveyorSystem.ObjectType_Int) )
                    {
                        _fieldStationConveyorSystem.LoadData(data.StationConveyorSystem);    
                    }
                    else
                    {
                      _fieldStationConveyorSystem =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem, StationConveyorSystem>(SessionInstance,  data.StationConveyorSystem, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spStationConveyorSystem, false);
                    }
                }
                else
                {
                    _fieldStationConveyorSystem = null;
                }
			    // Same rule for the whispering configuration, under its association id.
			    if (data.TheHermesStandardWhisperingConfiguration != null)
                {
                    if( (_fieldTheHermesStandardWhisperingConfiguration != null) && (_fieldTheHermesStandardWhisperingConfiguration.OID == data.TheHermesStandardWhisperingConfiguration.OID) && (_fieldTheHermesStandardWhisperingConfiguration.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.TheHermesStandardWhisperingConfiguration.ObjectType_Int) )
                    {
                        _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);    
                    }
                    else
                    {
                      _fieldTheHermesStandardWhisperingConfiguration =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>(SessionInstance,  data.TheHermesStandardWhisperingConfiguration, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                }
                else
                {
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }
                // Both branches clear the cached Station, so the next Station read resolves it
                // from the coupler. A Station value of 0 means no reference and sets the coupler
                // to OID 0.
                if (data.Station == 0)
                {
                    _fieldStationId.SetOID(0, SessionInstance);
                    _fieldStation = null;
                }
                else
                {
                    _fieldStationId.SetOID(data.Station, SessionInstance);
                    _fieldStation = null;
                }
                // Resource objects also go into the static cache, the same registration
                // OnDeserialization performs.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
    
                // The object type and the completion hook run last, just before IsLoaded is set.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationInLine);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the local state of the StationInLine.
        /// </summary>
        public override void Reload()
        {
            // Replaces every cached value with the server's current record. The Station setter
            // calls it after committing, and callers may call it directly.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine.Reload()");
            }
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // The record is fetched by OID, parent id and server object id, the same
                        // triple every channel call on this object uses.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // LoadData returns early for loaded resource objects, so for them the
                        // fetched data changes nothing locally.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    // Any exception other than a channel or socket fault is logged and rethrown,
                    // leaving the cached values as they were before the call.
                    throw;
                }
            }
        }

        #endregion

        


		#region Class Property Declarations
		/// <summary>
        /// Station connection options for stations in a line. (default is RightFixed)
        /// </summary>
        [System.ComponentModel.DefaultValue(4)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Station connection options for stations in a line. (default is RightFixed)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public   int Options
        { 
            // Served from the cached field with no server call. It changes through the setter,
            // LoadData, update notifications and Undo.
            get
            {
                return  _fieldOptions;
            }
            set
            {
                // An unchanged value returns before any transaction or server call. Assigning the
                // current value costs nothing and leaves no undo record.
                if( _fieldOptions.Equals(value) )
                {
					return;
                }
                // The scope wraps the retries and is committed once after the loop, even when no
                // attempt succeeded.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Order matters here. The server call comes first, so a failing
                                // call leaves the cache untouched. Then RollbackManager.Set
                                // records the old value, then the cache changes. Example: changing
                                // 4 to 2 records 4 for undo, and 2 is cached only after
                                // set_Options has returned.
                                GetChannel().set_Options(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOptions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options, this);
                                _fieldOptions = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:int Options: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // A non-channel exception is logged and rethrown. The cached value
                            // keeps its old content, because it is assigned only after the server
                            // call returns.
                            throw;
                        }
                    }
                    // The commit is not reached when an exception escapes the loop.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns 'True' if station will not place any components but PCB's will be conveyed through the station. Default: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns 'True' if station will not place any components but PCB's will be conveyed through the station. Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public   bool IsConveyorMode
        { 
            // Returns the cached flag and never contacts the server on read.
            get
            {
                return  _fieldIsConveyorMode;
            }
            set
            {
                // Assigning the flag it already holds is a no-op with no server call.
                if( _fieldIsConveyorMode.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Same server, then rollback, then cache order as Options. It is
                                // recorded under StationInLine_IsConveyorMode, so Undo casts the
                                // stored value back to bool.
                                GetChannel().set_IsConveyorMode(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldIsConveyorMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode, this);
                                _fieldIsConveyorMode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsConveyorMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the retry loop, as in every cached setter.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Left user/system-defined barcode reader position together with the PCB.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Left user/system-defined barcode reader position together with the PCB.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition LeftBarcodeReaderPosition
        { 
            // Returns the cached enum. A value the server sent as an unnamed int is returned
            // unchanged.
            get
            {
                return  _fieldLeftBarcodeReaderPosition;
            }
            set
            {
                // Enum equality compares underlying values, so setting the current position skips
                // the server entirely.
                if( _fieldLeftBarcodeReaderPosition.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The server receives the numeric value through the _Int
                                // operation. The previous enum is recorded for undo before the
                                // cache changes.
                                GetChannel().set_LeftBarcodeReaderPosition_Int(OID, ParentId, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldLeftBarcodeReaderPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition, this);
                                _fieldLeftBarcodeReaderPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBizTypes.BarcodeReaderPosition LeftBarcodeReaderPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Configuration of a shuttle at the input conveyor of the station.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Configuration of a shuttle at the input conveyor of the station.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public   ConveyorShuttleOption InputShuttle
        { 
            // Returns the cached owned shuttle. It is null when the station has no input shuttle
            // or the last load carried none.
            get
            {
                return  _fieldInputShuttle;
            }
            set
            {
                // Returns early only when a shuttle is cached and equals the new one. Assigning
                // null while the field is already null still goes to the server.
                if( (_fieldInputShuttle != null) && _fieldInputShuttle.Equals(value) )
                {
					return;
                }
                // The session check runs once, before the transaction opens.
                ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The previous shuttle loses its parent and its sub-object cache
                                // entry unless it is the very instance being assigned again. The
                                // reference comparison avoids detaching an object that is about to
                                // be attached again.
                                if( (_fieldInputShuttle != null) && !((object)_fieldInputShuttle == (object)value) )
                                {
							        _fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if (value != null)
                                {
                                    // The server receives the new shuttle's OID. Locally, the old
                                    // instance is recorded for undo, and the new one is cached,
                                    // parented to this object and registered in the sub-object
                                    // cache.
                                    GetChannel().set_InputShuttle(OID, ParentId, ServerObjectId, value.OID);
                                    RollbackManager.Set(_fieldInputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, this);
                                    _fieldInputShuttle = value;
                                    // SetParent runs before AddToServerObjectSubObjectCache, the
                                    // same order the internal constructors and Undo use.
                                    _fieldInputShuttle.SetParent(this, false, true);
                                    _fieldInputShuttle.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Clearing sends null and records the old shuttle, so Undo can
                                    // restore it and attach it again.
                                    GetChannel().set_InputShuttle(OID, ParentId, ServerObjectId, null);
                                    RollbackManager.Set(_fieldInputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, this);
                                    _fieldInputShuttle = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Configuration of a shuttle at the output conveyor of the station.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Configuration of a shuttle at the output conveyor of the station.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public   ConveyorShuttleOption OutputShuttle
        { 
            // Returns the cached output shuttle, which may be null.
            get
            {
                return  _fieldOutputShuttle;
            }
            set
            {
                // Same early return as the input shuttle: only a cached shuttle that equals the
                // new value skips the server.
                if( (_fieldOutputShuttle != null) && _fieldOutputShuttle.Equals(value) )
                {
					return;
                }
                // Session validation happens once, ahead of the transaction.
                ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The replaced output shuttle is detached unless the same instance
                                // is being assigned again.
                                if( (_fieldOutputShuttle != null) && !((object)_fieldOutputShuttle == (object)value) )
                                {
							        _fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if (value != null)
                                {
                                    // Server first, then the undo record with the old shuttle,
                                    // then the cache and parent link, under the output-shuttle
                                    // property id.
                                    GetChannel().set_OutputShuttle(OID, ParentId, ServerObjectId, value.OID);
                                    RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
                                    _fieldOutputShuttle = value;
                                    _fieldOutputShuttle.SetParent(this, false, true);
                                    _fieldOutputShuttle.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Clearing records the old shuttle so Undo can attach it back.
                                    GetChannel().set_OutputShuttle(OID, ParentId, ServerObjectId, null);
                                    RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
                                    _fieldOutputShuttle = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Right user/system-defined barcode reader position together with the PCB.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition.DefinedAtStation)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Right user/system-defined barcode reader position together with the PCB.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition RightBarcodeReaderPosition
        { 
            // Returns the cached right-side position without a server call.
            get
            {
                return  _fieldRightBarcodeReaderPosition;
            }
            set
            {
                // Returns early when the underlying value is unchanged.
                if( _fieldRightBarcodeReaderPosition.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Sent as an int, with the previous enum recorded under the
                                // right-position property id before the cache changes.
                                GetChannel().set_RightBarcodeReaderPosition_Int(OID, ParentId, ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldRightBarcodeReaderPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition, this);
                                _fieldRightBarcodeReaderPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBizTypes.BarcodeReaderPosition RightBarcodeReaderPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Attribute enables or disables the possibility to enter PCB barcodes manually on the station. This feature is supported with station software version 603 and later.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Attribute enables or disables the possibility to enter PCB barcodes manually on the station. This feature is supported with station software version 603 and later.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public   bool DisableManualPCBBarcodeInput
        { 
            // Returns the cached flag without contacting the server.
            get
            {
                return  _fieldDisableManualPCBBarcodeInput;
            }
            set
            {
                // An unchanged value returns before the transaction opens.
                if( _fieldDisableManualPCBBarcodeInput.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Server call, then rollback record, then cache. A failing call
                                // leaves both the rollback manager and the field untouched.
                                GetChannel().set_DisableManualPCBBarcodeInput(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldDisableManualPCBBarcodeInput, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput, this);
                                _fieldDisableManualPCBBarcodeInput = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool DisableManualPCBBarcodeInput: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Settings of the conveyor system
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Settings of the conveyor system")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public      StationConveyorSystem StationConveyorSystem
        {
            // Getter only. The reference changes only through LoadData and server notifications,
            // never through this class's public members.
            get { return _fieldStationConveyorSystem; }
        }

        /// <summary>
        /// In case the type supports the inverted line orientation, this can be switched on here
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case the type supports the inverted line orientation, this can be switched on here")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public   bool InvertedOrientationInLine
        { 
            // Returns the cached flag, which LoadData and update notifications keep current.
            get
            {
                return  _fieldInvertedOrientationInLine;
            }
            set
            {
                // An unchanged value returns before any server call.
                if( _fieldInvertedOrientationInLine.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Same server, then rollback, then cache order. Undo later casts
                                // the recorded value back to bool.
                                GetChannel().set_InvertedOrientationInLine(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine, this);
                                _fieldInvertedOrientationInLine = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool InvertedOrientationInLine: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Contains device specific information which is needed for the HERMES board data whispering protocol.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public      TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            // Getter only. It returns null when the server sent no whispering configuration.
            get { return _fieldTheHermesStandardWhisperingConfiguration; }
        }
        #endregion
        #region Class Method Declarations

        /// <summary>
        /// In line position of the station: left-standard, right-short or 'undefined' - internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies DeviceInLineSpecies 
        { 
		    // Not cached. The local starts at Undefined, which is also the result when no call
		    // succeeds within the retry limit.
		    get
		    {
		        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies nInLineSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies.Undefined;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The server's int is cast to the enum without validation, so an
                            // unknown number comes back as an unnamed value.
                            nInLineSpecies  = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return nInLineSpecies;
            }
        }
        
        /// <summary>
        /// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 2)]
        [System.ComponentModel.DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   int ConveyorLaneCount 
        { 
            // Read from the server on every access. The local starts at 0, not at the declared
            // default of 1, so 0 is returned if no call succeeds.
            get
            {
                int nConveyorLaneCount = 0;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The lane count lives only on the server; this class keeps no copy.
                            nConveyorLaneCount  = GetChannel().get_ConveyorLaneCount(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:int ConveyorLaneCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return nConveyorLaneCount;
            }
		    // The RangeValue(1, 2) attribute is not checked here, so any int goes to the server as
		    // it is. Nothing is cached or recorded for undo.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_ConveyorLaneCount(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:int ConveyorLaneCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop, even when the set call never succeeded.
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Indicates if the minimized SMEMA the Hermes standard whispering is supported.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsTheHermesStandardWhispering 
        { 
		    // Read-only capability flag fetched on every access. It returns false if no call
		    // succeeds.
		    get
		    {
                bool  bSupportsTheHermesStandardWhispering = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The result is not cached, so two reads may differ if the server's
                            // answer changes.
                            bSupportsTheHermesStandardWhispering  = GetChannel().get_SupportsTheHermesStandardWhispering(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsTheHermesStandardWhispering;
            }
        }
        
        /// <summary>
        /// Indicates whether the station supports long boards. For VCM and Splicon Stations this parameter can be configured using the device administration. For other station types it is supported.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportLongBoards 
        { 
		    // Pass-through flag. Each read is a server round trip, and false is returned when the
		    // retry limit is used up.
		    get
		    {
                bool  bSupportLongBoards = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportLongBoards  = GetChannel().get_SupportLongBoards(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportLongBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportLongBoards;
            }
		    // Writes straight to the server. There is no equality check, no cache and no undo
		    // record.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_SupportLongBoards(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportLongBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// When True, all the board barcodes will be read/received from the line.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool BarcodeMode 
        { 
		    // Pass-through flag read from the server each time, with false as the fallback.
		    get
		    {
                bool  bBarcodeMode = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bBarcodeMode  = GetChannel().get_BarcodeMode(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool BarcodeMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bBarcodeMode;
            }
		    // Each assignment goes to the server in its own transaction, with no equality check or
		    // undo record.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_BarcodeMode(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool BarcodeMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Contains the name of StationTye
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string StationTypeName 
        { 
		    // Starts as null, so null is returned if the server is never reached. The property has
		    // no setter.
		    get
		    {
                string  sStationTypeName = default(string);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The name is taken from the server on each read and is not stored.
                            sStationTypeName  = GetChannel().get_StationTypeName(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string StationTypeName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return sStationTypeName;
            }
		}
		
        /// <summary>
        /// The list of Left user/system-defined barcode reader position within the selected station type
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string[] LeftBarcodeReaderPositionList 
        { 
            // Returns a new array copied from the server's array, so changes to the returned array
            // affect nothing else. It is null when the server returns null or no call succeeds.
            get
            {
                string[] strLeftBarcodeReaderPositionList = default(string[]);
                // The raw server array is kept apart from the returned array so the copy below can
                // be made.
                string[] _backingLeftBarcodeReaderPositionList = null;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
							_backingLeftBarcodeReaderPositionList  = GetChannel().get_LeftBarcodeReaderPositionList(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string [] LeftBarcodeReaderPositionList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                if( _backingLeftBarcodeReaderPositionList != null )
                {
                    // strLeftBarcodeReaderPositionList is still null at this point, so the copy
                    // always happens whenever the server returned an array.
                    if( strLeftBarcodeReaderPositionList == null )
                    {
                        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                        // Example: the server sends two entries. The list collects both in order,
                        // and ToArray yields a new two-element array. An empty server array gives
                        // an empty array, not null.
                        foreach (string obj in _backingLeftBarcodeReaderPositionList)
                        {
                            list.Add(obj);
                        }
                        strLeftBarcodeReaderPositionList = list.ToArray();
                    }
                }
                return strLeftBarcodeReaderPositionList;
            }
        }
        
        /// <summary>
        /// The list of Right user/system-defined barcode reader position for the selected station type
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string[] RightBarcodeReaderPositionList 
        { 
            // Same copy-on-read pattern as the left list, using
            // get_RightBarcodeReaderPositionList.
            get
            {
                string[] strRightBarcodeReaderPositionList = default(string[]);
                string[] _backingRightBarcodeReaderPositionList = null;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
							_backingRightBarcodeReaderPositionList  = GetChannel().get_RightBarcodeReaderPositionList(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string [] RightBarcodeReaderPositionList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Null from the server, or no successful call, returns null; otherwise a fresh
                // copy is built.
                if( _backingRightBarcodeReaderPositionList != null )
                {
                    if( strRightBarcodeReaderPositionList == null )
                    {
                        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                        // The entries keep their server order in the copy.
                        foreach (string obj in _backingRightBarcodeReaderPositionList)
                        {
                            list.Add(obj);
                        }
                        strRightBarcodeReaderPositionList = list.ToArray();
                    }
                }
                return strRightBarcodeReaderPositionList;
            }
        }
        
        /// <summary>
        /// The host name of SIPLACE Pro station
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string StationHostName 
        { 
		    // Fetched from the server on each read. It is null if the server is never reached.
		    get
		    {
                string  sStationHostName = default(string);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            sStationHostName  = GetChannel().get_StationHostName(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string StationHostName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return sStationHostName;
            }
        }
        
        /// <summary>
        /// The IP Address of SIPLACE Pro station
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string StationIPAddress 
        { 
		    // Fetched from the server on each read. It is null if no call succeeds.
		    get
		    {
                string  sStationIPAddress = default(string);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            sStationIPAddress  = GetChannel().get_StationIPAddress(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string StationIPAddress: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return sStationIPAddress;
            }
        }
        
        /// <summary>
        /// complete path of the station configuration (read-only property due to permissions)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string StationPathNameReadOnly 
        { 
		    // Read-only and fetched on every access. It returns null when the retry limit is
		    // reached without a reply.
		    get
		    {
                string  sStationPathNameReadOnly = default(string);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            sStationPathNameReadOnly  = GetChannel().get_StationPathNameReadOnly(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string StationPathNameReadOnly: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return sStationPathNameReadOnly;
            }
        }
        
        /// <summary>
        /// A hardware barcode read on the station is necessary in order to be able to send board data to it.
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool PCBBarcodeEnabledAtStation 
        { 
		    // Fetched from the server each time. It falls back to false when no call succeeds.
		    get
		    {
                bool  bPCBBarcodeEnabledAtStation = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bPCBBarcodeEnabledAtStation  = GetChannel().get_PCBBarcodeEnabledAtStation(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool PCBBarcodeEnabledAtStation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bPCBBarcodeEnabledAtStation;
            }
        }
        
        /// <summary>
        /// The version string of the station software
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   string StationSoftwareVersion 
        { 
		    // Fetched from the server on each read. It is null if no call succeeds.
		    get
		    {
                string  sStationSoftwareVersion = default(string);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            sStationSoftwareVersion  = GetChannel().get_StationSoftwareVersion(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:string StationSoftwareVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return sStationSoftwareVersion;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness ConveyorWidenessValue 
        { 
		    // Not cached. It starts at Undefined, which is also returned when no call succeeds.
		    get
		    {
		        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness nConveyorWidenessValue = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness.Undefined;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The int from the server is cast to ConveyorWideness without checking
                            // that it names a member.
                            nConveyorWidenessValue  = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness)GetChannel().get_ConveyorWidenessValue_Int(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return nConveyorWidenessValue;
            }
		    // The enum is sent through the _Int operation as its numeric value. Nothing is cached
		    // or recorded for undo.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_ConveyorWidenessValue_Int(OID, ParentId, ServerObjectId, (int)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:ProxyBizTypes.ConveyorWideness ConveyorWidenessValue: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop, whether or not a call succeeded.
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsUserDefinedConveyorWideness 
        { 
		    // Read-only flag fetched on every access, with false as the fallback.
		    get
		    {
                bool  bIsUserDefinedConveyorWideness = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsUserDefinedConveyorWideness  = GetChannel().get_IsUserDefinedConveyorWideness(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsUserDefinedConveyorWideness: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsUserDefinedConveyorWideness;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsSMEMASynchronization 
        { 
		    // Read-only capability flag from the server. It is false when no call succeeds.
		    get
		    {
                bool  bSupportsSMEMASynchronization = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportsSMEMASynchronization  = GetChannel().get_SupportsSMEMASynchronization(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsSMEMASynchronization: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsSMEMASynchronization;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsInputConveyorExtension 
        { 
		    // Read-only flag fetched on every access, with false as the fallback.
		    get
		    {
                bool  bSupportsInputConveyorExtension = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportsInputConveyorExtension  = GetChannel().get_SupportsInputConveyorExtension(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsInputConveyorExtension: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsInputConveyorExtension;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsOutputConveyorExtension 
        { 
		    // Read-only flag fetched on every access, with false as the fallback.
		    get
		    {
                bool  bSupportsOutputConveyorExtension = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportsOutputConveyorExtension  = GetChannel().get_SupportsOutputConveyorExtension(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsOutputConveyorExtension: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsOutputConveyorExtension;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsOutputConveyorConfigured 
        { 
		    // Pass-through to get_IsOutputConveyorConfigured, a different channel operation from
		    // the one IsOutputConveyorConfigued uses.
		    get
		    {
                bool  bIsOutputConveyorConfigured = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsOutputConveyorConfigured  = GetChannel().get_IsOutputConveyorConfigured(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsOutputConveyorConfigured;
            }
		    // Writes straight to the server through set_IsOutputConveyorConfigured, with no cache
		    // or undo record.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_IsOutputConveyorConfigured(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsInputConveyorShuttle 
        { 
		    // Read-only flag from the server; false when no call succeeds.
		    get
		    {
                bool  bSupportsInputConveyorShuttle = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportsInputConveyorShuttle  = GetChannel().get_SupportsInputConveyorShuttle(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsInputConveyorShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsInputConveyorShuttle;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool SupportsOutputConveyorShuttle 
        { 
		    // Read-only flag from the server; false when no call succeeds.
		    get
		    {
                bool  bSupportsOutputConveyorShuttle = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bSupportsOutputConveyorShuttle  = GetChannel().get_SupportsOutputConveyorShuttle(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool SupportsOutputConveyorShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bSupportsOutputConveyorShuttle;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsInputConveyorShuttleConfigured 
        { 
		    // Fetched on every read. The server's value is authoritative, since no local copy
		    // exists.
		    get
		    {
                bool  bIsInputConveyorShuttleConfigured = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsInputConveyorShuttleConfigured  = GetChannel().get_IsInputConveyorShuttleConfigured(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsInputConveyorShuttleConfigured;
            }
		    // Pass-through setter with no equality check; each assignment is a server call inside
		    // its own transaction.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_IsInputConveyorShuttleConfigured(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsInputConveyorShuttleConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsOutputConveyorShuttleConfigured 
        { 
		    // Fetched on every read, with false as the fallback.
		    get
		    {
                bool  bIsOutputConveyorShuttleConfigured = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsOutputConveyorShuttleConfigured  = GetChannel().get_IsOutputConveyorShuttleConfigured(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsOutputConveyorShuttleConfigured;
            }
		    // Pass-through setter; there is nothing for Undo to restore.
		    set
		    {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_IsOutputConveyorShuttleConfigured(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsOutputConveyorShuttleConfigured: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    trans.Commit();
                }
			}
		}
		
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsPredecessorSiplaceStation 
        { 
		    // Read-only flag fetched on every access, with false as the fallback.
		    get
		    {
                bool  bIsPredecessorSiplaceStation = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsPredecessorSiplaceStation  = GetChannel().get_IsPredecessorSiplaceStation(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsPredecessorSiplaceStation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsPredecessorSiplaceStation;
            }
        }
        
        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool IsSuccessorSiplaceStation 
        { 
		    // Read-only flag fetched on every access, with false as the fallback.
		    get
		    {
                bool  bIsSuccessorSiplaceStation = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bIsSuccessorSiplaceStation  = GetChannel().get_IsSuccessorSiplaceStation(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool IsSuccessorSiplaceStation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bIsSuccessorSiplaceStation;
            }
        }

        /// <summary>
        /// Defines that the SMEMA synchronization is broken after this station in the line. That means board individual data (whisper data) is not received by the subsequent station in the line via the SMEMA interface.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines that the SMEMA synchronization is broken after this station in the line. That means board individual data (whisper data) is not received by the subsequent station in the line via the SMEMA interface.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public   bool EndOfSMEMASynchronization
        { 
            // Returns the cached flag. Unlike the neighbouring pass-through flags, this one is
            // stored locally and takes part in undo.
            get
            {
                return  _fieldEndOfSMEMASynchronization;
            }
            set
            {
                // An unchanged value returns before the transaction opens.
                if( _fieldEndOfSMEMASynchronization.Equals(value) )
                {
					return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Server call first, then the rollback record, then the cache. A
                                // failing call leaves the local value as it was.
                                GetChannel().set_EndOfSMEMASynchronization(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldEndOfSMEMASynchronization, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization, this);
                                _fieldEndOfSMEMASynchronization = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException cex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool EndOfSMEMASynchronization: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once after the loop.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Indicates weather the station type allows configuration of the EndOfSMEMASynchronization flag
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed 
        { 
		    // Read-only flag fetched on every access. It is not consulted by the
		    // EndOfSMEMASynchronization setter.
		    get
		    {
                bool  bConfigurationOfEndOfSMEMASynchronizationIsAllowed = false;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            bConfigurationOfEndOfSMEMASynchronizationIsAllowed  = GetChannel().get_ConfigurationOfEndOfSMEMASynchronizationIsAllowed(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:bool ConfigurationOfEndOfSMEMASynchronizationIsAllowed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return bConfigurationOfEndOfSMEMASynchronizationIsAllowed;
            }
        }

        /// <summary>
        /// Internal use only
        /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public   System.Collections.Generic.List<int> AllowedConveyorLaneCountList 
        { 
		    // Returns the list object the channel returned, not a copy, or null when no call
		    // succeeds.
		    get
		    {
               System.Collections.Generic.List<int>  iAllowedConveyorLaneCountList = default(System.Collections.Generic.List<int>);
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // Unlike the barcode position lists, the server's list is returned as
                            // it is.
                            iAllowedConveyorLaneCountList  = GetChannel().get_AllowedConveyorLaneCountList(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException cex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine:System.Collections.Generic.List<int> AllowedConveyorLaneCountList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return iAllowedConveyorLaneCountList;
            }
        }
        #endregion
        #region Class Method Declarations

        /// <summary>
        /// Tells the server that this object's association changed, sending the stored association
        /// id as an int. It follows the same retry pattern as the setters, but without a
        /// transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine.OnUpdatedAssociation()");
            }
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // _aid is set only by the internal constructors that receive an
                        // association id; otherwise it holds whatever the base class left there.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException cex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, cex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the channel for this interface name in the current SessionInstance on every
        /// call instead of storing it, so each call goes through SessionManager.
        /// </summary>
        private  Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationInLine GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationInLine>("IStationInLine", SessionInstance);
        }
        
        /// <summary>
        /// Gives IProxy callers the same channel this class uses internally.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Dispatches a create notification by association id to the matching owned sub-object. Ids
        /// not listed here go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spInputShuttle:
				    // A cached shuttle with a non-zero OID is kept. Only an empty field, or one
				    // whose OID is 0, is replaced by the instance built from the notification.
				    if (_fieldInputShuttle == null || _fieldInputShuttle.OID == 0)
				    {
						_fieldInputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
				    }
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spOutputShuttle:
				    // Same keep-or-replace check for the output shuttle.
				    if (_fieldOutputShuttle == null || _fieldOutputShuttle.OID == 0)
				    {
						_fieldOutputShuttle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
				    }
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spStationConveyorSystem:
				    // Same check for the conveyor system, which cannot be set any other way except
				    // through LoadData.
				    if (_fieldStationConveyorSystem == null || _fieldStationConveyorSystem.OID == 0)
				    {
						_fieldStationConveyorSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorSystem>(SessionInstance, notificationCreate, this);
				    }
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration:
				    // Same check for the whispering configuration.
				    if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID == 0)
				    {
						_fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
				    }
				    break;
				
                default:
                    // Unknown associations are passed on unchanged to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }   

        /// <summary>
        /// Checks the four owned sub-objects in a fixed order and handles the first whose OID
        /// matches. It removes that one from the named server parent if there is one, clears the
        /// field and returns true. If none match, the custom hook decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldInputShuttle != null)
            {
                if (_fieldInputShuttle.OID == nDeleteSubObjectOid)
                {
                    // Without a named server parent, only the local field is cleared.
                    if( ServerParentNamed != null)
                    {
			            ServerParentNamed.RemoveSubObject(_fieldInputShuttle);
                    }
                    _fieldInputShuttle = null;
                    return true;
                }
            }
                    // Reached only when the input shuttle did not match, so at most one field is
                    // cleared per notification.
                    if (_fieldOutputShuttle != null)
            {
                if (_fieldOutputShuttle.OID == nDeleteSubObjectOid)
                {
                    if( ServerParentNamed != null)
                    {
			            ServerParentNamed.RemoveSubObject(_fieldOutputShuttle);
                    }
                    _fieldOutputShuttle = null;
                    return true;
                }
            }
                    // The conveyor system is checked third.
                    if (_fieldStationConveyorSystem != null)
            {
                if (_fieldStationConveyorSystem.OID == nDeleteSubObjectOid)
                {
                    if( ServerParentNamed != null)
                    {
			            ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystem);
                    }
                    _fieldStationConveyorSystem = null;
                    return true;
                }
            }
                    // The whispering configuration is checked last among the owned sub-objects.
                    if (_fieldTheHermesStandardWhisperingConfiguration != null)
            {
                if (_fieldTheHermesStandardWhisperingConfiguration.OID == nDeleteSubObjectOid)
                {
                    if( ServerParentNamed != null)
                    {
			            ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
                    }
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                    return true;
                }
            }
               // The Station reference is not a sub-object, so a matching Station OID is left to
               // the custom hook.
               return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }  
        /// <summary>
        /// Applies each packet in order, choosing the field by property id. The packet's version,
        /// the field passed by ref and the new value all go to SetVersionAndUpdate.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
         {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket oNotificationUpdatePacket in notificationUpdate.Packets)
            {
                int nVersion = oNotificationUpdatePacket.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)oNotificationUpdatePacket.PropertyId_Int)
                {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options:
                    // NewValue is unboxed with a direct cast. A packet whose boxed value has
                    // another type throws InvalidCastException here, and the remaining packets are
                    // not applied.
                    SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options, nVersion, ref _fieldOptions, (int)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode:
                    SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode, nVersion, ref _fieldIsConveyorMode, (bool)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition:
                    SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition, nVersion, ref _fieldLeftBarcodeReaderPosition, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle:
                    // Sub-object packets carry the object itself in NewValue, cast to the field's
                    // type. No parent or cache update is done here, unlike the setters.
                    SetVersionAndUpdate<ConveyorShuttleOption>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle, nVersion, ref _fieldInputShuttle, (ConveyorShuttleOption)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle:
                    SetVersionAndUpdate<ConveyorShuttleOption>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, nVersion, ref _fieldOutputShuttle, (ConveyorShuttleOption)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition:
                    SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition, nVersion, ref _fieldRightBarcodeReaderPosition, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput:
                    SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput, nVersion, ref _fieldDisableManualPCBBarcodeInput, (bool)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationConveyorSystem:
                    SetVersionAndUpdate<StationConveyorSystem>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationConveyorSystem, nVersion, ref _fieldStationConveyorSystem, (StationConveyorSystem)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine:
                    SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine, nVersion, ref _fieldInvertedOrientationInLine, (bool)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration:
                    SetVersionAndUpdate<TheHermesStandardWhisperingConfiguration>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration, nVersion, ref _fieldTheHermesStandardWhisperingConfiguration, (TheHermesStandardWhisperingConfiguration)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef:
                    // The Station reference arrives as an int OID. The reference variant receives
                    // both the cached instance and the coupler, so both can be kept in step.
                    SetVersionAndUpdateReference<Station>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef, nVersion, ref _fieldStation, _fieldStationId, (int)oNotificationUpdatePacket.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization:
                    SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization, nVersion, ref _fieldEndOfSMEMASynchronization, (bool)oNotificationUpdatePacket.NewValue);
                    break;
                
               default:
                    // Property ids not handled above go to the custom hook one packet at a time.
                    OnCustomProcessUpdateNotification(oNotificationUpdatePacket);
                    break;
                }
            }
        }   

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObject">
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Public wrapper: it logs, delegates to InternalFindObject, and logs the outcome
            // whether or not an object was found.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                oRet = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is rethrown. oRet is then still
                // null, and the not-found message is logged before the exception leaves.
                if (oRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{2}].FindObject({0}) found object type: {1}", nOid, oRet.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return oRet;
        }

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep">
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper around InternalFindObjectDeep, which may resolve and cache the Station
            // as a side effect.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                oRet = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oRet.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return oRet;
        }

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.GetChildServerObjects">
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if(dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total, which includes entries that were
                // already present before this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.GetChildSubObjects">
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before traversal starts.
            if(childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindServerObject">
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Wrapper around InternalFindServerObject with entry, result and failure logging.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                oRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oRet.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return oRet;
        }

        /// <inheritdoc cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.IsReferencedInHierarchy">
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Wrapper around InternalIsReferencedInHierarchy. The result is logged in the finally
            // block, so a failed check logs false before rethrowing.
            bool bRet = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID);
            }
            return bRet;
        }
        #endregion

        #region Undo Support
        /// <summary>
        /// Reverses one recorded property change. It takes the first UndoProperty of the operation
        /// and writes its stored value back into the matching cached field, without calling the
        /// server.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only operation[0] is read; any further entries in the operation are not handled
            // here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty oUndoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nUndoPropertyId = oUndoProperty.Id;
            object oUndoPropertyOrigValue = oUndoProperty.Value;
            switch(nUndoPropertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_Options:
                {
                    // Logs the current and original values before the swap. The field is then cast
                    // from the stored object, so the value RollbackManager.Set recorded must have
                    // exactly the field's type.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldOptions) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldOptions;
                    // Example: Options was changed from 4 to 2. The record holds 4, so after this
                    // step _fieldOptions is 4 again.
                    _fieldOptions = (int)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_IsConveyorMode:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldIsConveyorMode) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldIsConveyorMode;
                    // The recorded value must be a boxed bool; any other type throws on this cast.
                    _fieldIsConveyorMode = (bool)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_LeftBarcodeReaderPosition:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldLeftBarcodeReaderPosition) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldLeftBarcodeReaderPosition;
                    // Restores the enum that the setter recorded before sending the new value.
                    _fieldLeftBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InputShuttle:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldInputShuttle) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    // The shuttle being replaced is detached unless it is the same instance as the
                    // one being restored. The restored shuttle is then parented and registered
                    // again, matching what the setter does for a new value.
                    if( _fieldInputShuttle != null &&  !((object)_fieldInputShuttle == oUndoPropertyOrigValue) )
                        {
                        _fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object oValue = _fieldInputShuttle;
                    _fieldInputShuttle = (ConveyorShuttleOption)oUndoPropertyOrigValue;
                    // A null original value means there was no shuttle before, so nothing is
                    // attached.
                    if( _fieldInputShuttle != null)
                    {
                        _fieldInputShuttle.SetParent(this, false, true);
                        _fieldInputShuttle.AddToServerObjectSubObjectCache(this);
                    }
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldOutputShuttle) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    // Same detach, restore and attach sequence for the output shuttle.
                    if( _fieldOutputShuttle != null &&  !((object)_fieldOutputShuttle == oUndoPropertyOrigValue) )
                        {
                        _fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object oValue = _fieldOutputShuttle;
                    _fieldOutputShuttle = (ConveyorShuttleOption)oUndoPropertyOrigValue;
                    if( _fieldOutputShuttle != null)
                    {
                        _fieldOutputShuttle.SetParent(this, false, true);
                        _fieldOutputShuttle.AddToServerObjectSubObjectCache(this);
                    }
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldRightBarcodeReaderPosition) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldRightBarcodeReaderPosition;
                    _fieldRightBarcodeReaderPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BarcodeReaderPosition)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldDisableManualPCBBarcodeInput) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldDisableManualPCBBarcodeInput;
                    // Restores the flag recorded before the last successful set.
                    _fieldDisableManualPCBBarcodeInput = (bool)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldInvertedOrientationInLine) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldInvertedOrientationInLine;
                    // Restores the flag recorded before the last successful set.
                    _fieldInvertedOrientationInLine = (bool)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_StationRef:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldStation) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldStation;
                    // The coupler is kept in step with the restored instance: it takes that
                    // Station's OID, or 0 when the restored value is null.
                    _fieldStation = (Station)oUndoPropertyOrigValue;
                    if (_fieldStation != null)
                    {
                        _fieldStationId.SetOID(_fieldStation.OID, SessionInstance);
                    }
                    else
                    {
                        _fieldStationId.SetOID(0, SessionInstance);
                    }
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_EndOfSMEMASynchronization:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + nUndoPropertyId + "] Value ] [" + (_fieldEndOfSMEMASynchronization) + "] Orig Value = [" + oUndoPropertyOrigValue + "].","Undo");
                    object oValue = _fieldEndOfSMEMASynchronization;
                    // Restores the cached flag only; the server keeps whatever value it last
                    // received.
                    _fieldEndOfSMEMASynchronization = (bool)oUndoPropertyOrigValue;
                    oUndoPropertyOrigValue = oValue;
                    break;
                }
                
                default:
                    // Property ids without a case here go to OnCustomUndo.
                    oUndoPropertyOrigValue = OnCustomUndo(nUndoPropertyId, oUndoPropertyOrigValue);
                    break;
            }
        }
        #endregion

        #region FindObject Methods
        /// <summary>
        /// Search the hierarchy below this object for the ProxyObjectBase with Oid nOid
        /// </summary>
        /// <param name="nOid">Oid of object to search for</param>
        /// <returns>Returns a reference to the object with Oid nOid or null if no object with the Oid is found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Depth-first search over this object and its four owned sub-objects, in the order
            // input shuttle, output shuttle, conveyor system, whispering configuration. The
            // Station reference is not searched here.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
                if ( _fieldInputShuttle != null)
                {
                    // The child's own search runs first. The direct OID comparison afterwards
                    // covers the child itself in case its search returned null.
                    oRet = _fieldInputShuttle.InternalFindObject(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldInputShuttle.OID == nOid)
                    {
                        return _fieldInputShuttle;
                    }
                }
                if ( _fieldOutputShuttle != null)
                {
                    oRet = _fieldOutputShuttle.InternalFindObject(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldOutputShuttle.OID == nOid)
                    {
                        return _fieldOutputShuttle;
                    }
                }
                if ( _fieldStationConveyorSystem != null)
                {
                    oRet = _fieldStationConveyorSystem.InternalFindObject(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldStationConveyorSystem.OID == nOid)
                    {
                        return _fieldStationConveyorSystem;
                    }
                }
                if ( _fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    oRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                }
                // The custom hook runs only when nothing else matched.
                oRet = OnInternalFindObject(nOid);
                return oRet;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search the hierarchy above and below this object for the ProxyObjectBase with Oid nOid. You should always call this method on the top level object in your hierarchy if there is one to ensure a valid search.
        /// </summary>
        /// <param name="nOid">Oid of object to search for</param>
        /// <returns>Returns a reference to the object with Oid nOid or null if no object with the Oid is found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Like InternalFindObject, but it also follows the Station reference after the owned
            // sub-objects.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                if ( _fieldInputShuttle != null)
                {
                    oRet = _fieldInputShuttle.InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldInputShuttle.OID == nOid)
                    {
                        return _fieldInputShuttle;
                    }
                }
                if ( _fieldOutputShuttle != null)
                {
                    oRet = _fieldOutputShuttle.InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldOutputShuttle.OID == nOid)
                    {
                        return _fieldOutputShuttle;
                    }
                }
                if ( _fieldStationConveyorSystem != null)
                {
                    oRet = _fieldStationConveyorSystem.InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldStationConveyorSystem.OID == nOid)
                    {
                        return _fieldStationConveyorSystem;
                    }
                }
                if ( _fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    oRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                }
                // The Station is resolved from the coupler if not yet cached, so a deep search can
                // create and cache the Station proxy as a side effect.
                if ((_fieldStation == null) && (_fieldStationId.IsLoaded))
                {
                    _fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(SessionInstance, _fieldStationId);
                }
                if ( _fieldStation != null)
                {
                    // The search continues into the Station's own hierarchy before the Station
                    // itself is compared.
                    oRet = _fieldStation.InternalFindObjectDeep(nOid);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                    if (_fieldStation.OID == nOid)
                    {
                        return _fieldStation;
                    }
                }
                oRet = OnInternalFindObjectDeep(nOid);
                return oRet;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches down the object tree to find a server object with the given ObjectId.
        /// </summary>
        /// <param name="nServerObjectId">The object ID to search for.</param>
        /// <returns>Returns the object with the given ObjectId or null if no match is found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Searches by server object id. It looks first inside the four owned sub-objects, then
            // compares the Station coupler's OID directly, without needing a cached Station.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oRet = null;
                if ( _fieldInputShuttle != null)
                {
                    oRet = _fieldInputShuttle.InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if ( _fieldOutputShuttle != null)
                {
                    oRet = _fieldOutputShuttle.InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if ( _fieldStationConveyorSystem != null)
                {
                    oRet = _fieldStationConveyorSystem.InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                if ( _fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    oRet = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
                    if (oRet != null)
                    {
                        return oRet;
                    }
                }
                // Example: the coupler is loaded with OID 500 and nServerObjectId is 500. The
                // Station is resolved if needed, its type is logged, and it is returned.
                if (_fieldStationId.IsLoaded && _fieldStationId.OID == nServerObjectId)
                {
                    if (_fieldStation == null)
                    {
                        _fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(SessionInstance, _fieldStationId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldStation.ObjectType);
                    return _fieldStation;
                }
                oRet = OnInternalFindServerObject(nServerObjectId);
                return oRet;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObject Methods

        /// <summary>
        /// Gets all the server objects below this object in the Hierarchical tree that belong to other modules as List of ObjectIds
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include only loaded objects - if false then unloaded references will be automatically loaded and included in the hierarchy</param>
        /// <param name="nHierarchyLevel">The nHierarchyLevel.</param>
        /// <param name="dictServerObjects">Reference to a Dictionary of ServerObjectBaseRef to store the Oids.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Collects server objects below this one into the dictionary, each stored with its
            // depth.
            try
            {
                // The level is raised once on entry, so everything found from here is one deeper.
                // Example: called with 0, the Station is recorded at level 1, and 1 is passed down
                // to the sub-objects.
                nHierarchyLevel++;
                // Resource sub-objects are skipped, together with everything below them.
                if( _fieldInputShuttle != null && !_fieldInputShuttle.IsResourceObject )
                {
                    _fieldInputShuttle.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldOutputShuttle != null && !_fieldOutputShuttle.IsResourceObject )
                {
                    _fieldOutputShuttle.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldStationConveyorSystem != null && !_fieldStationConveyorSystem.IsResourceObject )
                {
                    _fieldStationConveyorSystem.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if( _fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject )
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded false, the Station is resolved from its coupler if
                // needed. With true, an unresolved Station is left out.
                if (!bOnlyIncludeLoaded)
                {
                    if ((_fieldStation == null) && (_fieldStationId.IsLoaded))
                    {
                        _fieldStation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(SessionInstance, _fieldStationId);
                    }
                }
                // Only a Station that reports IsServerObject is added. ContainsKey keeps the first
                // level recorded for it, but the recursion below it runs on every call.
                if ((_fieldStation != null) && (_fieldStation.IsServerObject))
                {
                    if (!dictServerObjects.ContainsKey(_fieldStation))
                    {
                        dictServerObjects.Add(_fieldStation, nHierarchyLevel);
                    }
                    _fieldStation.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook runs after the built-in children with the same, already raised
                // level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all the sub objects below this object in the Hierarchical tree
        /// </summary>
        /// <param name="childObjects">Reference to a List of ObjectBaseRef to store the objects.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first. After it come owned sub-objects that are
                // neither resource nor named objects. The Station reference is never included,
                // since it is not a sub-object.
                childObjects.Add(this);
                if( _fieldInputShuttle != null && !_fieldInputShuttle.IsResourceObject && !_fieldInputShuttle.IsNamedObject )
                {
                    _fieldInputShuttle.InternalGetChildSubObjects(childObjects);
                }
                if( _fieldOutputShuttle != null && !_fieldOutputShuttle.IsResourceObject && !_fieldOutputShuttle.IsNamedObject )
                {
                    _fieldOutputShuttle.InternalGetChildSubObjects(childObjects);
                }
                if( _fieldStationConveyorSystem != null && !_fieldStationConveyorSystem.IsResourceObject && !_fieldStationConveyorSystem.IsNamedObject )
                {
                    _fieldStationConveyorSystem.InternalGetChildSubObjects(childObjects);
                }
                if( _fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject )
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
                }
                // The custom hook can add further entries after the built-in ones.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the specified Oid is referenced within this hierarchy.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>
        ///   <c>true</c> if the specified Oid is referenced in this hierarchy; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // True at once when nOid is this object's own OID.
                if (OID == nOid)
                {
                    return true;
                }
                if ( _fieldInputShuttle != null)
                {
                    // Each child's hierarchy is checked before the child's own OID.
                    if (_fieldInputShuttle.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldInputShuttle.OID == nOid)
                    {
                        return true;
                    }
                }
                if ( _fieldOutputShuttle != null)
                {
                    if (_fieldOutputShuttle.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldOutputShuttle.OID == nOid)
                    {
                        return true;
                    }
                }
                if ( _fieldStationConveyorSystem != null)
                {
                    if (_fieldStationConveyorSystem.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStationConveyorSystem.OID == nOid)
                    {
                        return true;
                    }
                }
                if ( _fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid)
                    {
                        return true;
                    }
                }
                // Only an already cached Station is checked. Unlike the deep find, this method
                // does not resolve it from the coupler, so an unresolved reference is treated as
                // not found.
                if ( _fieldStation != null)
                {
                    if (_fieldStation.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStation.OID == nOid)
                    {
                        return true;
                    }
                }
                // When nothing matched, the custom hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationInLine.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
