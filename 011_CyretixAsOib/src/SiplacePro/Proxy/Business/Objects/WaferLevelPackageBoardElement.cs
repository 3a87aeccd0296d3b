/*
 * Wraps one board element held by a remote adapter service and keeps a local copy of its editable
 * values. Constructors ask the service to create or reload the element, and LoadData copies the
 * returned data contract into the local fields. Each model property setter sends the change to the
 * service first, then records the old value with the rollback manager, then updates the local
 * copy. Every remote call runs in the same retry loop, bounded by the session's
 * MaxNumberOfRetryAttempts. Update notifications and undo operations rewrite the same fields
 * directly, and the grid board is stored as an OID in a coupler that is resolved to a proxy only
 * when needed.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    /// <summary>
    /// Serializable, and implements IDeserializationCallback so the instance can reattach itself to
    /// a session and to the caches once the formatter has rebuilt the object graph. The Model(true)
    /// properties are backed by local fields filled from the service. The Model(false) properties
    /// have no backing field and call the service on every access.
    /// </summary>
    [Serializable()]
    public sealed class WaferLevelPackageBoardElement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        /// Cached grid board proxy. It is null when no board is referenced, and also when a board
        /// OID is known but has not yet been resolved. LoadData sets it back to null, so the next
        /// read of GridBoard resolves it again against the coupler's current OID.
        /// </summary>
        private GridBoard _fieldGridBoard;
        
        /// <summary>
        /// Holds the grid board's OID as received from the service. Its IsLoaded flag decides
        /// whether a board can be resolved at all. SetOID with 0 is how this class records that no
        /// board is referenced, both in the setter and in Undo.
        /// </summary>
        private readonly Coupler _fieldGridBoardId = new Coupler();
        
        /// <summary>
        /// Local copy of the orientation. The service exchanges it as an int, so the constructors,
        /// the setter and LoadData cast between BoardOrientation and BoardOrientation_Int. An
        /// update notification instead delivers it boxed, and it is cast back on arrival.
        /// </summary>
        private BoardOrientation _fieldBoardOrientation = BoardOrientation.Value0;
        
        /// <summary>
        /// The explicit and molding-center offsets start at 0. They keep that value only on an
        /// instance that no data contract or update notification has filled. The property
        /// documentation gives these values in millimetres.
        /// </summary>
        private double _fieldExplicitOffsetX = 0;
        
        private double _fieldExplicitOffsetY = 0;
        
        private double _fieldMoldingCenterOffsetX = 0;
        
        private double _fieldMoldingCenterOffsetY = 0;
        
        /// <summary>
        /// Each numerator and its denominator are stored as two separate doubles and are never
        /// combined on the client. Any ratio built from them is only available through the
        /// service-read properties further down.
        /// </summary>
        private double _fieldMoldingFactorNumeratorX = 0;
        
        /// <summary>
        /// The two denominators start at 1 while the numerators start at 0. A fresh, unloaded
        /// instance therefore holds the fraction 0/1 on each axis rather than 0/0. These field
        /// initialisers match the DefaultValue(1) attributes on the denominator properties.
        /// </summary>
        private double _fieldMoldingFactorDenominatorX = 1;
        
        private double _fieldMoldingFactorNumeratorY = 0;
        
        private double _fieldMoldingFactorDenominatorY = 1;

        #region Constructors

        # region  WaferLevelPackageBoardElement ctor 1 (parameters)

        /// <summary>
        /// Create a new object WaferLevelPackageBoardElement
        /// </summary>
        /// <param name='GridBoard'>Reference to the grid board. object.</param>
        /// <param name='BoardOrientation'>Dictates how board will oriented during placement operations. - This attribute has a default value.</param>
        /// <param name='ExplicitOffsetX'>Determines the geometrical offset of the board in X- direction. in [mm] - This attribute has a default value.</param>
        /// <param name='ExplicitOffsetY'>Determines the geometrical offset of the board in Y- direction. in [mm] - This attribute has a default value.</param>
        /// <param name='MoldingCenterOffsetX'>Offset of the molding center in X direction in [mm]. - This attribute has a default value.</param>
        /// <param name='MoldingCenterOffsetY'>Offset of the molding center in Y direction in [mm]. - This attribute has a default value.</param>
        /// <param name='MoldingFactorNumeratorX'>Numerator of the molding factor fraction in [mm] X axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorDenominatorX'>Denominator of the molding factor fraction in [mm] X axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorNumeratorY'>Numerator of the molding factor fraction in [mm] Y axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorDenominatorY'>Denominator of the molding factor fraction in [mm] Y axis. - This attribute has a default value.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public WaferLevelPackageBoardElement(GridBoard objGridBoard, Nullable<BoardOrientation> objBoardOrientation, Nullable<double> dExplicitOffsetX, Nullable<double> dExplicitOffsetY, Nullable<double> dMoldingCenterOffsetX, Nullable<double> dMoldingCenterOffsetY, Nullable<double> dMoldingFactorNumeratorX, Nullable<double> dMoldingFactorDenominatorX, Nullable<double> dMoldingFactorNumeratorY, Nullable<double> dMoldingFactorDenominatorY) {
            // The debug message is a fixed literal. The argument expressions written inside it are
            // not evaluated or substituted, so the log shows the text exactly as written.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
            }
            // One transaction scope spans every retry attempt. If an exception escapes the loop,
            // the using block disposes the scope without reaching Commit.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                // Retry counter passed by reference to ReliableChannelHelper. The loop ends when
                // the counter reaches the session's MaxNumberOfRetryAttempts, when the create
                // succeeds and breaks out, or when an exception is rethrown.
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    // Each pass either checks the connection or performs the create, never both.
                    // After a successful alive check, the next pass is the one that actually calls
                    // the service.
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            // When the session is marked dead and is not initializing, this pass
                            // makes no create call. The helper checks the connection and may
                            // change retryAttempts through the ref argument.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // A new data contract receives only the values the caller supplied.
                            // Each null argument is skipped, so the contract keeps its own initial
                            // value for that member and the service decides the result.
                            DataContractBiz.WaferLevelPackageBoardElement objParamHelperCreate = new DataContractBiz.WaferLevelPackageBoardElement();
                            
                            // Only the grid board's OID is sent, never the proxy itself. A null
                            // board leaves the contract's GridBoard member untouched.
                            if ((objGridBoard != null))
                            {
                                objParamHelperCreate.GridBoard = objGridBoard.OID;
                            }
                            if ((objBoardOrientation.HasValue == true))
                            {
                                // The enum goes over the wire as its underlying integer. This is
                                // the same form that LoadData later casts back into
                                // BoardOrientation.
                                objParamHelperCreate.BoardOrientation_Int = (int)(objBoardOrientation.Value);
                            }
                            if ((dExplicitOffsetX.HasValue == true))
                            {
                                // Offsets are copied unchanged. No unit conversion or range check
                                // is made on the client.
                                objParamHelperCreate.ExplicitOffsetX = dExplicitOffsetX.Value;
                            }
                            if ((dExplicitOffsetY.HasValue == true))
                            {
                                objParamHelperCreate.ExplicitOffsetY = dExplicitOffsetY.Value;
                            }
                            if ((dMoldingCenterOffsetX.HasValue == true))
                            {
                                objParamHelperCreate.MoldingCenterOffsetX = dMoldingCenterOffsetX.Value;
                            }
                            if ((dMoldingCenterOffsetY.HasValue == true))
                            {
                                objParamHelperCreate.MoldingCenterOffsetY = dMoldingCenterOffsetY.Value;
                            }
                            if ((dMoldingFactorNumeratorX.HasValue == true))
                            {
                                // Numerator and denominator are set independently. Supplying only
                                // one of them leaves the other at the contract's initial value.
                                objParamHelperCreate.MoldingFactorNumeratorX = dMoldingFactorNumeratorX.Value;
                            }
                            if ((dMoldingFactorDenominatorX.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorDenominatorX = dMoldingFactorDenominatorX.Value;
                            }
                            if ((dMoldingFactorNumeratorY.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorNumeratorY = dMoldingFactorNumeratorY.Value;
                            }
                            if ((dMoldingFactorDenominatorY.HasValue == true))
                            {
                                // This is the last optional value. After it, the contract holds
                                // every supplied value and is sent in a single call.
                                objParamHelperCreate.MoldingFactorDenominatorY = dMoldingFactorDenominatorY.Value;
                            }
                            // CreateWithInitialData returns the service's view of the new element.
                            // LoadData copies it into this proxy, sets the OID from it and
                            // registers the proxy in the session's object cache.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objParamHelperCreate));
                            
                            // A completed call shows the link works, so the session is marked
                            // alive again before the loop is left.
                            SessionInstance.IsServiceAlive = true;
                            // The break is the only successful way out of the loop. Without it the
                            // create would be sent again on the next pass.
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        // Communication failures are not rethrown here. The helper receives the
                        // counter by reference and decides whether another pass follows.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        // Socket-level failures go through the same helper as communication
                        // errors, so both count against the same retry budget.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        // Any other exception ends construction at once. It is logged at error
                        // level and rethrown, so the scope is disposed without Commit.
                        Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY): Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                // Commit is reached after a successful create and also when the retry counter hits
                // the maximum without success. In the second case the constructor returns without
                // LoadData having run.
                scope.Commit();
            }
        }
        # endregion

        # region  WaferLevelPackageBoardElement ctor 2 (parameters)

        /// <summary>
        /// Create a new object WaferLevelPackageBoardElement
        /// </summary>
        /// <param name='GridBoard'>Reference to the grid board. object.</param>
        /// <param name='BoardOrientation'>Dictates how board will oriented during placement operations. - This attribute has a default value.</param>
        /// <param name='ExplicitOffsetX'>Determines the geometrical offset of the board in X- direction. in [mm] - This attribute has a default value.</param>
        /// <param name='ExplicitOffsetY'>Determines the geometrical offset of the board in Y- direction. in [mm] - This attribute has a default value.</param>
        /// <param name='MoldingCenterOffsetX'>Offset of the molding center in X direction in [mm]. - This attribute has a default value.</param>
        /// <param name='MoldingCenterOffsetY'>Offset of the molding center in Y direction in [mm]. - This attribute has a default value.</param>
        /// <param name='MoldingFactorNumeratorX'>Numerator of the molding factor fraction in [mm] X axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorDenominatorX'>Denominator of the molding factor fraction in [mm] X axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorNumeratorY'>Numerator of the molding factor fraction in [mm] Y axis. - This attribute has a default value.</param>
        /// <param name='MoldingFactorDenominatorY'>Denominator of the molding factor fraction in [mm] Y axis. - This attribute has a default value.</param>
        /// <param name='session'>Specify which adapter's Recipe Editor this scripting object will attach to.</param>
        public WaferLevelPackageBoardElement(GridBoard objGridBoard, Nullable<BoardOrientation> objBoardOrientation, Nullable<double> dExplicitOffsetX, Nullable<double> dExplicitOffsetY, Nullable<double> dMoldingCenterOffsetX, Nullable<double> dMoldingCenterOffsetY, Nullable<double> dMoldingFactorNumeratorX, Nullable<double> dMoldingFactorDenominatorX, Nullable<double> dMoldingFactorNumeratorY, Nullable<double> dMoldingFactorDenominatorY, ProxyArch.Session session)
                    : 
                    base(session) {
            // The flow is the same as the overload without a session, but the base class receives
            // the explicit session. SessionInstance below therefore refers to the adapter the
            // caller chose.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement(objGridBoard==null?0:objGridBoard.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,dExplicitOffsetX,dExplicitOffsetY,dMoldingCenterOffsetX,dMoldingCenterOffsetY,dMoldingFactorNumeratorX,dMoldingFactorDenominatorX,dMoldingFactorNumeratorY,dMoldingFactorDenominatorY)");
            }
            // All retries share one transaction scope bound to the chosen session rather than the
            // default one.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            // A dead, non-initializing session is probed here instead of being
                            // called, as in every retry loop in this class.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // The contract is rebuilt on each pass that reaches this branch, so a
                            // retry after a failure sends an identical request.
                            DataContractBiz.WaferLevelPackageBoardElement objParamHelperCreate = new DataContractBiz.WaferLevelPackageBoardElement();
                            
                            if ((objGridBoard != null))
                            {
                                // The board is referenced by OID. A board proxy from a different
                                // session is not checked here, so its OID is sent unchanged.
                                objParamHelperCreate.GridBoard = objGridBoard.OID;
                            }
                            if ((objBoardOrientation.HasValue == true))
                            {
                                // Same integer conversion as in the session-less overload.
                                objParamHelperCreate.BoardOrientation_Int = (int)(objBoardOrientation.Value);
                            }
                            if ((dExplicitOffsetX.HasValue == true))
                            {
                                objParamHelperCreate.ExplicitOffsetX = dExplicitOffsetX.Value;
                            }
                            if ((dExplicitOffsetY.HasValue == true))
                            {
                                objParamHelperCreate.ExplicitOffsetY = dExplicitOffsetY.Value;
                            }
                            if ((dMoldingCenterOffsetX.HasValue == true))
                            {
                                objParamHelperCreate.MoldingCenterOffsetX = dMoldingCenterOffsetX.Value;
                            }
                            if ((dMoldingCenterOffsetY.HasValue == true))
                            {
                                objParamHelperCreate.MoldingCenterOffsetY = dMoldingCenterOffsetY.Value;
                            }
                            if ((dMoldingFactorNumeratorX.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorNumeratorX = dMoldingFactorNumeratorX.Value;
                            }
                            if ((dMoldingFactorDenominatorX.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorDenominatorX = dMoldingFactorDenominatorX.Value;
                            }
                            if ((dMoldingFactorNumeratorY.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorNumeratorY = dMoldingFactorNumeratorY.Value;
                            }
                            if ((dMoldingFactorDenominatorY.HasValue == true))
                            {
                                objParamHelperCreate.MoldingFactorDenominatorY = dMoldingFactorDenominatorY.Value;
                            }
                            // The OID of this instance is set inside LoadData from the returned
                            // contract. Before this line runs, the object has no identity from the
                            // service.
                            this.LoadData(this.GetChannel().CreateWithInitialData(objParamHelperCreate));
                            
                            // Marking the session alive here also lets later calls on other
                            // proxies skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        // Same retry handling as above, counted against this session's
                        // MaxNumberOfRetryAttempts.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        // The logged signature includes the session parameter, which distinguishes
                        // this overload from the other one in the log.
                        Logger.DoLog("WaferLevelPackageBoardElement(ProxyBiz.GridBoard objGridBoard,ProxyBizTypes.BoardOrientation? objBoardOrientation,double? dExplicitOffsetX,double? dExplicitOffsetY,double? dMoldingCenterOffsetX,double? dMoldingCenterOffsetY,double? dMoldingFactorNumeratorX,double? dMoldingFactorDenominatorX,double? dMoldingFactorNumeratorY,double? dMoldingFactorDenominatorY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                // Commit runs only if no exception escaped the loop.
                scope.Commit();
            }
        }
        # endregion

        /// <summary>
        /// Method used by the deserializer when finishing to deserialize the whole class until this object.
        /// This Method use the synchronized deserialization in the session instance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            // Reattaches the object to the session exposed as
            // InitializingSessionForDeserialization. The cache registration below reads _session,
            // so this call must come first.
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Only resource objects are placed in the static non-server cache, keyed by OID. If no
            // session ends up attached, the registration is skipped.
            if ((this._session != null && IsResourceObject))
            {
                // This is the same static-cache registration that LoadData performs for resource
                // objects.
                this._session.ObjectCache.AddStaticNonServer(OID, this);
            }
            
            // Parent links are restored last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #region  Deprecated ctors

        # region  WaferLevelPackageBoardElement ctor 3 ()

        /// <summary>
        /// Create a new object WaferLevelPackageBoardElement
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use WaferLevelPackageBoardElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public WaferLevelPackageBoardElement() {
            // The debug message is a fixed literal, as in the other constructors.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement()");
            }

            // Unlike the constructors that take property values, this one opens no
            // TransactionScope around its create call.
            int retryAttempts = 0;
            // Make a new loop.
            for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    // Check if connection to adapter has been lost.
                    if (((SessionInstance.IsServiceAlive == false) 
                                && (SessionInstance.IsInitializing == false))) {
                        // When the connection has been lost, this pass only checks it. The create
                        // is attempted on a later pass.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else {
                        // Create sends no initial data, so the service supplies every value.
                        // LoadData then copies them over the field initialisers, including the
                        // orientation and the denominators.
                        this.LoadData(this.GetChannel().Create());
                        
                        SessionInstance.IsServiceAlive = true;
                        // The break after a successful load is the only successful exit.
                        // Exhausting the retries ends the loop without LoadData having run.
                        break;
                    }
                }

                catch (CommunicationException ce) {
                    // Communication failures are handed to the helper rather than rethrown, so the
                    // loop may try again.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (SocketException ce) {
                    // Socket failures share the retry budget with communication failures.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (Exception ce) {
                    // Other exceptions are logged and rethrown immediately, with no further retry.
                    Logger.DoLog("WaferLevelPackageBoardElement(): Got exception!", Logger.LogLevel.Error, ce);
                    throw;
                }
            }
        }
        # endregion
        #endregion

        # region  WaferLevelPackageBoardElement ctor 4 (ProxyArch.Session session)

        /// <summary>
        /// Create a new object WaferLevelPackageBoardElement
        /// </summary>
        /// <param name='session'>Specify which adapter's Recipe Editor this scripting object will attach to.</param>
        public WaferLevelPackageBoardElement(ProxyArch.Session session)
                    : 
                    base(session) {
            // The debug text is identical to the parameterless overload's, so the two cannot be
            // told apart from this message alone.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement()");
            }

            // Also runs without a TransactionScope, unlike constructors 1 and 2.
            int retryAttempts = 0;
            // Make a new loop.
            for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    // Check if connection to adapter has been lost.
                    if (((SessionInstance.IsServiceAlive == false) 
                                && (SessionInstance.IsInitializing == false))) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else {
                        // Same create path as the parameterless overload, but against the session
                        // given to the base constructor.
                        this.LoadData(this.GetChannel().Create());
                        
                        SessionInstance.IsServiceAlive = true;
                        // Leaving the loop here means LoadData has already set the OID and
                        // registered the object in the cache.
                        break;
                    }
                }

                catch (CommunicationException ce) {
                    // Communication errors are retried through the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (SocketException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (Exception ce) {
                    // The log names the session overload, distinguishing it from constructor 3.
                    Logger.DoLog("WaferLevelPackageBoardElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ce);
                    throw;
                }
            }
        }
        # endregion

        # region  WaferLevelPackageBoardElement ctor 5 (DataContract data, IObject parent, Session session)

        /// <summary>
        /// This constructor is used internally to create a new instance of this class, when the data comes from the DataContract.
        /// </summary>
        /// <param name="data"> Contains all data that will be set in this instance of the class. </param>
        /// <param name="parent"> The parent object.</param>
        /// <param name="session"> The adapter that this object should be attached to. </param>
        internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, IObject parent, Session session)
                    : 
                    base(session) {
            // The parent is attached before the data is loaded and before the sub-object cache
            // entry, which takes the parent as its argument. This overload passes true as the
            // second flag, while the association-based constructors pass false.
            this.SetParent(parent, true, true);
            // No service call is made. The contract already holds the data, so this constructor
            // has no retry loop and no transaction.
            this.LoadData(data);
            // Cache registration comes last, once both the OID and the parent are set.
            AddToServerObjectSubObjectCache(parent);
        }
        # endregion

        # region  WaferLevelPackageBoardElement ctor 6 (DataContract data, IObject parent, AssociationId aid, Session session)

        /// <summary>
        /// This constructor is used internally to create a new instance of this class, when the data comes from the DataContract.
        /// </summary>
        /// <param name="data"> Contains all data that will be set in this instance of the class. </param>
        /// <param name="parent"> The parent object.</param>
        /// <param name="aid"> The Association between the objects.</param>
        /// <param name="session"> The adapter that this object should be attached to. </param>
        internal WaferLevelPackageBoardElement(DataContractBiz.WaferLevelPackageBoardElement data, IObject parent, AssociationId aid, Session session)
                    : 
                    base(session) {
            // Same steps as constructor 5, except that the second SetParent flag is false.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored for OnUpdatedAssociation, which sends it to the service
            // as an int.
            _aid = aid;
            // Registered after _aid is set, so the cached object already carries its association
            // id.
            AddToServerObjectSubObjectCache(parent);
        }
        # endregion

        # region  WaferLevelPackageBoardElement ctor 7 (IObject parent, NotificationCreateSubObject notificationCreate, Session session)

        /// <summary>
        /// This constructor is used internally to create a new instance of this class, when a new object is created on the server and a notification is sent to the client.
        /// </summary>
        /// <param name="parent"> The parent object.</param>
        /// <param name="notificationCreate"> The NotificationCreateSubObject that should be used when creating this object.</param>
        /// <param name="session"> The adapter that this object should be attached to. </param>
        internal WaferLevelPackageBoardElement(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
                    : 
                    base(session, notificationCreate) {
            // The base constructor receives the notification itself. The parent is attached before
            // any update packets are applied.
            this.SetParent(parent, false, true);
            // No data contract exists on this path, so the object type is set directly instead of
            // through LoadData.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.WaferLevelPackageBoardElement);
            // A creation notification may carry initial property values. When present, they go
            // through the same handler as later update notifications, with each packet's version
            // passed along.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded even when no update was attached. The fields then keep
            // their declared defaults: denominators 1, everything else 0, and no grid board.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        # endregion

        # region  WaferLevelPackageBoardElement ctor 8 (IObject parent, AssociationId aid, Session session)

        /// <summary>
        /// This constructor is used internally to create a new instance of this class.
        /// </summary>
        /// <param name="parent"> The parent object.</param>
        /// <param name="aid"> The Association between the objects.</param>
        /// <param name="session"> The adapter that this object should be attached to. </param>
        internal WaferLevelPackageBoardElement(IObject parent, AssociationId aid, Session session)
                    : 
                    base(session) {
            // Builds an empty, loaded proxy without any service call or data contract.
            this.SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.WaferLevelPackageBoardElement);
            _aid = aid;
            // Because IsLoaded is true, a later LoadData on a resource object created this way
            // returns early and leaves these defaults in place.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion //  end WaferLevelPackageBoardElement 8 (IObject parent, AssociationId aid, Session session)
        #endregion //  end Constructors


        internal override void LoadDataFromBase(ObjectBase data) {
            // Entry point that takes the base type. A null argument or a contract of any other
            // type is ignored without error.
            DataContractBiz.WaferLevelPackageBoardElement newData = data as DataContractBiz.WaferLevelPackageBoardElement;
            if (newData != null)
            {
                // Delegates to the typed overload, which holds the lock and does the actual work.
                LoadData(newData);
            }

        }
        
        internal void LoadData(DataContractBiz.WaferLevelPackageBoardElement data) {
            // LockObject serialises loads, so two concurrent LoadData calls cannot interleave
            // their field writes.
            lock (LockObject) {
                // A resource object that is already loaded is never overwritten. This also
                // discards data passed in by Reload. For other objects, every load replaces all
                // fields.
                if ((IsLoaded && IsResourceObject))
                    return;
                // The OID is logged as received, before any remapping below.
                Logger.DoLog("Loading WaferLevelPackageBoardElement with OID: {0}", data.OID);
                // IsLoaded stays false while the fields are copied and is set to true only at the
                // end. An exception part-way through leaves it false.
                IsLoaded = false;
                // This is done to no longer allow synthetic OIDs
                if ((data.OID < 0)) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid runs before the cache insert below, which is keyed by OID.
                SetOid(data.OID);
                
                // The base class loads its share of the contract before this class's own fields
                // are copied.
                base.LoadData(data);

                // The object is registered as newly created on every load, not only the first one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // This is a plain cast. An integer with no matching BoardOrientation member still
                // becomes a BoardOrientation value, because C# enum casts do not validate.
                _fieldBoardOrientation = ((BoardOrientation)(data.BoardOrientation_Int));
                
                // Values are copied straight from the contract and overwrite any local edits not
                // yet reloaded.
                _fieldExplicitOffsetX = data.ExplicitOffsetX;
                
                _fieldExplicitOffsetY = data.ExplicitOffsetY;
                
                _fieldMoldingCenterOffsetX = data.MoldingCenterOffsetX;
                
                _fieldMoldingCenterOffsetY = data.MoldingCenterOffsetY;
                
                _fieldMoldingFactorNumeratorX = data.MoldingFactorNumeratorX;
                
                // The denominator is copied as received. A 0 from the service is stored without
                // complaint.
                _fieldMoldingFactorDenominatorX = data.MoldingFactorDenominatorX;
                
                _fieldMoldingFactorNumeratorY = data.MoldingFactorNumeratorY;
                
                _fieldMoldingFactorDenominatorY = data.MoldingFactorDenominatorY;

                // Only the OID is stored. The cached proxy is dropped so the GridBoard getter
                // resolves it again for the new OID on its next use.
                _fieldGridBoardId.SetOID(data.GridBoard, this.SessionInstance);
                _fieldGridBoard = null;
                
                // Resource objects also go into the static cache, matching the registration made
                // after deserialization.
                if ((this.IsResourceObject))
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set on every load, so it is correct even when the base load
                // did not set it.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.WaferLevelPackageBoardElement);
                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                // Reload has no TransactionScope, because it only reads from the service.
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement.Reload()");
            }
            int retryAttempts = 0;
            // Make a new loop.
            for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    // Check if connection to adapter has been lost.
                    if (((SessionInstance.IsServiceAlive == false) 
                                && (SessionInstance.IsInitializing == false))) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else {
                        // The element is fetched by OID, ParentId and ServerObjectId, the same key
                        // triple used by every per-property call in this class.
                        DataContractBiz.WaferLevelPackageBoardElement data = this.GetChannel().Reload(OID, ParentId, ServerObjectId);
                        
                        // The fresh data goes through LoadData. For a resource object that is
                        // already loaded, LoadData's early return discards it.
                        this.LoadData(data);
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }

                catch (CommunicationException ce) {
                    // Communication failures during a reload are retried the same way as writes.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (SocketException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (Exception ce) {
                    Logger.DoLog("WaferLevelPackageBoardElement.Reload(): Got exception!", Logger.LogLevel.Error, ce);
                    // Other exceptions are logged and rethrown, leaving the local fields as they
                    // were before the reload.
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Reference to the grid board.
        /// </summary>
        [Documentation("Reference to the grid board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public GridBoard GridBoard {
            get {
                try {
                    // The board is resolved lazily from the coupler and the proxy is cached. If
                    // the coupler has no OID loaded, the getter returns null without trying to
                    // resolve anything.
                    if ((_fieldGridBoard == null))
                    {
                        if ((_fieldGridBoardId.IsLoaded))
                        {
                            // This is the same coupler resolution used by InternalFindObjectDeep
                            // and InternalGetChildServerObjects. The first of them to run fills
                            // the shared cache field.
                            _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(this.SessionInstance, _fieldGridBoardId);
                        }
                    }
                    return _fieldGridBoard;
                }

                catch (Exception ce) {
                    // Resolution errors are logged under the property's name and rethrown to the
                    // caller.
                    Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", Logger.LogLevel.Error, ce);
                    throw;
                }
            }
            set {
                // All work is skipped when the same board is assigned again, or when null is
                // assigned and no board OID was ever loaded. The second test looks at the coupler,
                // so assigning null while a board OID is loaded but not yet resolved still goes to
                // the service.
                if ((((_fieldGridBoard != null) 
                            && (_fieldGridBoard.Equals(value) == true)) 
                            || ((_fieldGridBoardId.IsLoaded == false) 
                            && (value == null)))) {
                    return;
                }
                // Runs before the transaction and the retry loop, so anything it rejects never
                // reaches the service.
                this.ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    // Every assignment that gets past the early return opens its own transaction,
                    // which is committed after the loop.
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                if ((value != null))
                                {
                                    // For a non-null board, the service call comes first. Only
                                    // after it returns are the coupler, the rollback record and
                                    // the cached proxy updated, so a failed call leaves local
                                    // state untouched.
                                    GetChannel().set_GridBoardRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldGridBoardId.SetOID(value.OID, this.SessionInstance);
                                    // RollbackManager receives the previous proxy, possibly null,
                                    // under the GridBoardRef id. IUndo.Undo later puts that proxy
                                    // back and resynchronises the coupler from it.
                                    RollbackManager.Set(_fieldGridBoard, PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);
                                    _fieldGridBoard = value;
                                }
                                else
                                {
                                    // Clearing the board uses a different service method than
                                    // assigning one, with null in place of an OID.
                                    GetChannel().set_GridBoard(OID, ParentId, ServerObjectId, null);
                                    // OID 0 is the local marker for no board. The getter's coupler
                                    // check and the early-return test above both depend on it.
                                    _fieldGridBoardId.SetOID(0, this.SessionInstance);
                                    RollbackManager.Set(_fieldGridBoard, PropertyId.WaferLevelPackageBoardElement_GridBoardRef, this);
                                    _fieldGridBoard = null;
                                }
                                
                                // A successful write marks the session alive, as a successful read
                                // does.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            // Communication failures are retried. The transaction stays open
                            // across all attempts.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.GridBoard GridBoard: Got exception!", Logger.LogLevel.Error, ce);
                            // Other exceptions are rethrown and skip the Commit below.
                            throw;
                        }
                    }
                    
                    // Commits the transaction that wraps the reference change.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>
        [DefaultValue(BoardOrientation.Value0)]
        [Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        public BoardOrientation BoardOrientation {
            get {
                // Returns the local copy with no service call. It is current as of the last load,
                // write, update notification or undo.
                return _fieldBoardOrientation;
            }
            set {
                // An equal value returns before any transaction is opened, so no service call and
                // no rollback entry are made.
                if ( (_fieldBoardOrientation.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // Sent as an int, as in the constructors. The rollback entry
                                // stores the old enum value, so Undo can cast it straight back.
                                GetChannel().set_BoardOrientation_Int(OID, ParentId, ServerObjectId, (int)(value));
                                RollbackManager.Set(_fieldBoardOrientation, PropertyId.WaferLevelPackageBoardElement_BoardOrientation, this);
                                // The field changes only after the service call and the rollback
                                // entry have both succeeded.
                                _fieldBoardOrientation = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    // The transaction covers this single property change. A rethrown exception
                    // skips the Commit.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines the geometrical offset of the board in X- direction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the geometrical offset of the board in X- direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ExplicitOffsetX {
            get {
                return _fieldExplicitOffsetX;
            }
            set {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                // either of these over its counterpart is therefore a no-op with no service call.
                if ( (_fieldExplicitOffsetX.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // The order matters: service call first, then the rollback entry
                                // with the old value, then the local field. An exception from the
                                // service leaves both the field and the rollback log unchanged.
                                GetChannel().set_ExplicitOffsetX(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldExplicitOffsetX, PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, this);
                                _fieldExplicitOffsetX = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            // Communication failures are retried through the helper, with the
                            // transaction still open.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetX: Got exception!", Logger.LogLevel.Error, ce);
                            // Non-communication errors are rethrown after logging, so no rollback
                            // entry exists for a change the service refused.
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines the geometrical offset of the board in Y- direction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the geometrical offset of the board in Y- direction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ExplicitOffsetY {
            get {
                return _fieldExplicitOffsetY;
            }
            set {
                // As with ExplicitOffsetX, a value equal to the current one causes no service
                // call.
                if ( (_fieldExplicitOffsetY.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // The cast to double on an argument that is already a double has
                                // no effect. The value is sent exactly as given.
                                GetChannel().set_ExplicitOffsetY(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldExplicitOffsetY, PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, this);
                                // The local field is updated only after both the service call and
                                // the rollback record have completed.
                                _fieldExplicitOffsetY = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double ExplicitOffsetY: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    // Each property setter commits its own transaction. Changing X and Y offsets
                    // therefore produces two separate transactions, unless they are wrapped in an
                    // outer scope.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the molding center in X direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the molding center in X direction in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingCenterOffsetX {
            get {
                return _fieldMoldingCenterOffsetX;
            }
            set {
                // The equality check uses the cached local value, not a fresh read from the
                // service.
                if ( (_fieldMoldingCenterOffsetX.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // The rollback entry keeps the old molding-center offset, so Undo
                                // can restore it locally.
                                GetChannel().set_MoldingCenterOffsetX(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingCenterOffsetX, PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, this);
                                _fieldMoldingCenterOffsetX = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetX: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the molding center in Y direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the molding center in Y direction in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingCenterOffsetY {
            get {
                return _fieldMoldingCenterOffsetY;
            }
            set {
                // An unchanged value is skipped before any network activity.
                if ( (_fieldMoldingCenterOffsetY.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // Sent to the service before local state changes, as in every
                                // model setter here.
                                GetChannel().set_MoldingCenterOffsetY(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingCenterOffsetY, PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, this);
                                _fieldMoldingCenterOffsetY = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingCenterOffsetY: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Numerator of the molding factor fraction in [mm] X axis.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Numerator of the molding factor fraction in [mm] X axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorNumeratorX {
            get {
                return _fieldMoldingFactorNumeratorX;
            }
            set {
                // A repeated assignment of the same numerator is a no-op.
                if ( (_fieldMoldingFactorNumeratorX.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // Only the numerator is sent. The denominator on the service stays
                                // as it was.
                                GetChannel().set_MoldingFactorNumeratorX(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingFactorNumeratorX, PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, this);
                                _fieldMoldingFactorNumeratorX = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorX: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Denominator of the molding factor fraction in [mm] X axis.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Denominator of the molding factor fraction in [mm] X axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorDenominatorX {
            get {
                return _fieldMoldingFactorDenominatorX;
            }
            set {
                // The no-op check compares with the cached denominator, which starts at 1 on an
                // unloaded instance.
                if ( (_fieldMoldingFactorDenominatorX.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // No check against 0 happens on the client. The value is sent as
                                // given, and the local copy is updated only after the service
                                // accepts it.
                                GetChannel().set_MoldingFactorDenominatorX(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingFactorDenominatorX, PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, this);
                                _fieldMoldingFactorDenominatorX = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorX: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Numerator of the molding factor fraction in [mm] Y axis.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Numerator of the molding factor fraction in [mm] Y axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorNumeratorY {
            get {
                return _fieldMoldingFactorNumeratorY;
            }
            set {
                // Same equality short-circuit as the X numerator.
                if ( (_fieldMoldingFactorNumeratorY.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // The Y numerator is written independently of its denominator and
                                // of the X axis.
                                GetChannel().set_MoldingFactorNumeratorY(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingFactorNumeratorY, PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, this);
                                _fieldMoldingFactorNumeratorY = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorY: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Denominator of the molding factor fraction in [mm] Y axis.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Denominator of the molding factor fraction in [mm] Y axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MoldingFactorDenominatorY {
            get {
                return _fieldMoldingFactorDenominatorY;
            }
            set {
                // Same equality short-circuit as the X denominator.
                if ( (_fieldMoldingFactorDenominatorY.Equals(value) == true))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // The old Y denominator is recorded for Undo before the field is
                                // overwritten.
                                GetChannel().set_MoldingFactorDenominatorY(OID, ParentId, ServerObjectId, (double)(value));
                                RollbackManager.Set(_fieldMoldingFactorDenominatorY, PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, this);
                                _fieldMoldingFactorDenominatorY = value;
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorDenominatorY: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }
                    
                    // Commits the transaction for the Y denominator change.
                    scope.Commit();
                }
            }
        }
        
        [Model(false)]
        public double OffsetX {
            get {
                // Not backed by a field. Every read is a service call. If the retry budget runs
                // out without a successful call, the getter returns 0.
                double retValue = default(double);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // The result is whatever the service reports at the time of the call.
                            // Nothing is cached, so two reads can differ.
                            retValue = (double)GetChannel().get_OffsetX(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:double OffsetX: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
        }
        
        [Model(false)]
        public double OffsetY {
            get {
                // Same uncached read as OffsetX. An exhausted retry budget yields 0.
                double retValue = default(double);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // Keyed by the same OID, ParentId and ServerObjectId triple as the
                            // setters.
                            retValue = (double)GetChannel().get_OffsetY(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:double OffsetY: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
        }
        
        [Model(false)]
        public int MoldingFactorX {
            get {
                // The default of 0 is returned if no attempt succeeds.
                int retValue = default(int);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // The service result is cast to int. Nothing is stored locally.
                            retValue = (int)GetChannel().get_MoldingFactorX(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorX: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
        }
        
        [Model(false)]
        public int MoldingFactorY {
            get {
                // Same uncached, retrying read as MoldingFactorX.
                int retValue = default(int);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // Cast to int, the same way as the X axis.
                            retValue = (int)GetChannel().get_MoldingFactorY(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:int MoldingFactorY: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
        }
        
        /// <summary>
        /// Numerator of the molding factor fraction in [µm] X axis.
        /// </summary>
        [Documentation("Numerator of the molding factor fraction in [µm] X axis.")]
        [Model(false)]
        public double MoldingFactorNumeratorXMicroMeter {
            get {
                // The micrometre value is read from the service on every access. No local field
                // backs it.
                double retValue = default(double);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // This service value is read independently of the local millimetre
                            // numerator fields.
                            retValue = (double)GetChannel().get_MoldingFactorNumeratorXMicroMeter(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
            set {
                // The setter has no equality short-circuit and records no rollback entry. It only
                // forwards the value to the service inside a transaction and leaves this proxy's
                // local fields unchanged.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // Every assignment reaches the service, even when the value is the
                                // same as the current one.
                                GetChannel().set_MoldingFactorNumeratorXMicroMeter(OID, ParentId, ServerObjectId, (double)(value));
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorXMicroMeter: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }

                    // Commits even when the retries were exhausted without a successful call.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Numerator of the molding factor fraction in [µm] Y axis.
        /// </summary>
        [Documentation("Numerator of the molding factor fraction in [µm] Y axis.")]
        [Model(false)]
        public double MoldingFactorNumeratorYMicroMeter {
            get {
                // Same pattern as the X micrometre getter. The default 0 is returned if no call
                // succeeds.
                double retValue = default(double);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            retValue = (double)GetChannel().get_MoldingFactorNumeratorYMicroMeter(OID, ParentId, ServerObjectId);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
            set {
                // Like its X counterpart, this has no equality check, no rollback record and no
                // local field update.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance)) {
                    int retryAttempts = 0;
                    // Make a new loop.
                    for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // Check if connection to adapter has been lost.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            }
                            else {
                                // Only the service state changes. An undo issued through this
                                // proxy has nothing recorded to restore for this write.
                                GetChannel().set_MoldingFactorNumeratorYMicroMeter(OID, ParentId, ServerObjectId, (double)(value));
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }

                        catch (CommunicationException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (SocketException ce) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                        }
                        
                        catch (Exception ce) {
                            Logger.DoLog("WaferLevelPackageBoardElement:double MoldingFactorNumeratorYMicroMeter: Got exception!", Logger.LogLevel.Error, ce);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }
        
        [Model(false)]
        public string AssembledPCBCountString {
            get {
                // The string stays null if no successful read happens before the retry limit.
                String retValue = default(String);
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // Fetched fresh from the service on each read.
                            retValue = ((String)(GetChannel().get_AssembledPCBCountString(OID, ParentId, ServerObjectId)));
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:string AssembledPCBCountString: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                return retValue;
            }
        }
        
        [Model(false)]
        public Recipe Recipe {
            get {
                // The Recipe comes back as a data contract. It is converted to a proxy after the
                // loop, so the conversion is not repeated on retries.
                Recipe retValue = default(Recipe);
                DataContractBiz.Recipe retNi = null;
                int retryAttempts = 0;
                // Make a new loop.
                for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Check if connection to adapter has been lost.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else {
                            // The service returns the recipe as a data contract, which is cast to
                            // the business contract type here.
                            retNi = (DataContractBiz.Recipe)(GetChannel().get_RecipeNi(OID, ParentId, ServerObjectId));
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }

                    catch (CommunicationException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (SocketException ce) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                    }
                    
                    catch (Exception ce) {
                        Logger.DoLog("WaferLevelPackageBoardElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, ce);
                        throw;
                    }
                }
                
                // A null contract, whether from the service or because every attempt failed, gives
                // a null Recipe.
                if ((retNi != null))
                {
                    // The contract is converted to a proxy through ObjectInstanceHelper, against
                    // this element's session.
                    retValue = ObjectInstanceHelper.GetOrCreateServer<DataContractBiz.Recipe, ProxyBiz.Recipe>(this.SessionInstance, retNi);
                }
                
                return retValue;
            }
        }
        
        /// <summary>
        /// This function should only be called by the AssociationChanged function in the ServerObjectCache.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog(@"Starting WaferLevelPackageBoardElement.OnUpdatedAssociation()");
            }

            int retryAttempts = 0;
            // Make a new loop.
            for (;(retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    // Check if connection to adapter has been lost.
                    if (((SessionInstance.IsServiceAlive == false) 
                                && (SessionInstance.IsInitializing == false))) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                    }
                    else {
                        // Sends the stored association id as an int together with ServerObjectId
                        // and ParentId. No local state changes here.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)(_aid));
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }

                catch (CommunicationException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (SocketException ce) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, SessionInstance);
                }
                
                catch (Exception ce) {
                    Logger.DoLog("WaferLevelPackageBoardElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ce);
                    throw;
                }
            }
        }
        
        IWaferLevelPackageBoardElement GetChannel() {
            // The channel is looked up on every call from SessionManager, by interface name and
            // session, so each proxy uses the channel of the session it is bound to. No channel is
            // cached in the instance.
            return ((IWaferLevelPackageBoardElement)(SessionManager.GetChannel<IWaferLevelPackageBoardElement>("IWaferLevelPackageBoardElement", SessionInstance)));
        }
        
        Object IProxy.GetProxy() {
            // Exposes the same channel that GetChannel returns, for callers that only see IProxy.
            return this.GetChannel();
        }
        
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // This function added to support generic dictionary usage and reflection to call ProcessCreateNotification without knowing its type.
            AssociationId aid = (AssociationId)(notificationCreate.AID_Int);
            // Creation notifications get no property-specific handling here. Everything goes to
            // the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            // The deleted sub-object's OID is passed on unchanged, and the hook's result becomes
            // this method's result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Packets are applied in the order they arrive. If one notification holds two packets
            // for the same property, the later one is processed last.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int notificationVersion = packet.Version;
                // The packet's integer id selects the field. Each branch passes the packet's
                // version together with the new value.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int)) {
                    case PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
                        // A reference packet carries an OID as its new value. The cached proxy
                        // field and the coupler are both passed, so they can be updated together.
                        this.SetVersionAndUpdateReference<GridBoard>(PropertyId.WaferLevelPackageBoardElement_GridBoardRef, notificationVersion, ref _fieldGridBoard, _fieldGridBoardId, (int) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
                        // Enum values arrive boxed. Unboxing to BoardOrientation needs the box to
                        // hold a BoardOrientation or its underlying integer type, otherwise an
                        // InvalidCastException is thrown.
                        this.SetVersionAndUpdate<BoardOrientation>(PropertyId.WaferLevelPackageBoardElement_BoardOrientation, notificationVersion, ref _fieldBoardOrientation, (BoardOrientation) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
                        // Casting to double on a boxed value succeeds only if the box holds a
                        // double. A boxed int or float would throw InvalidCastException.
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX, notificationVersion, ref _fieldExplicitOffsetX, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY, notificationVersion, ref _fieldExplicitOffsetY, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX, notificationVersion, ref _fieldMoldingCenterOffsetX, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY, notificationVersion, ref _fieldMoldingCenterOffsetY, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX, notificationVersion, ref _fieldMoldingFactorNumeratorX, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
                        // Denominator updates are applied as received. A 0 arriving here is stored
                        // like any other value.
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX, notificationVersion, ref _fieldMoldingFactorDenominatorX, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY, notificationVersion, ref _fieldMoldingFactorNumeratorY, (double) packet.NewValue);
                        break;
                    case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
                        this.SetVersionAndUpdate<double>(PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY, notificationVersion, ref _fieldMoldingFactorDenominatorY, (double) packet.NewValue);
                        break;
                    default:
                        // Any property id not listed above is passed to the custom hook, packet by
                        // packet.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Finds the object sent in the parameter list by serverobjectID
        /// </summary>
        /// <param name="serverObjectId"> The OID we are looking for.</param>
        /// <returns> Null if not found</returns>
        public override IObject FindObject(int nOid) {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                // The start message is built only when debug logging is on. The found and
                // not-found messages in finally are logged on every call.
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                // The real search lives in InternalFindObject. This wrapper only adds logging and
                // rethrows errors.
                retVal = InternalFindObject(nOid);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.FindObject(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }

            finally {
                // finally also runs when the search throws. retVal is then still null, so a
                // not-found message is logged just before the exception propagates.
                if (retVal != null) {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Finds the object sent in the parameter list by OID, includes this object.Also add the object to traverse deep into child objects.
        /// </summary>
        /// <param name="OID"> The OID we are looking for.</param>
        /// <returns> Null if not found</returns>
        public override IObject FindObjectDeep(int nOid) {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                // Delegates to the deep search, which may resolve the grid board as a side effect.
                retVal = InternalFindObjectDeep(nOid);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }

            finally {
                if (retVal != null) {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Executes the code that is responsible for some logic in regards to the serverobjectcache.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true do not fetch children.</param>
        /// <param name="nHierarchyLevel">Contains the level this object is from top.</param>
        /// <param name="dictServerObjects">All the children serverobjects is added in this dictionary.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            // A null dictionary fails fast with ArgumentNullException, before any logging.
            if ((dictServerObjects == null)) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                // The level is passed through unchanged. The internal method adds one for the
                // children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }

            finally {
                // The logged count covers everything in the dictionary, including entries that
                // were present before this call.
                Logger.DoLog("WaferLevelPackageBoardElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Gets the children SubObject that are logicaly belonging to current object.
        /// </summary>
        /// <param name="childObjects">The array list that exists in a collection class or an iobject class.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            // A null list fails fast before the internal call.
            if ((childObjects == null)) throw new ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
        /// <summary>
        /// Finds the object sent in the parameter list by serverobjectID, searches deep into sub objects.
        /// </summary>
        /// <param name="serverObjectId">The server OID we are looking for.</param>
        /// <returns>Null if not found</returns>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                // Searches by server OID and matches the grid board through its coupler.
                retVal = InternalFindServerObject(nServerObjectId);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }

            finally {
                if (retVal != null) {
                    Logger.DoLog("WaferLevelPackageBoardElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("WaferLevelPackageBoardElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return retVal;
        }
        
        public override bool IsReferencedInHierarchy(int nOid) {
            Boolean retValue = default(Boolean);
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting WaferLevelPackageBoardElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                // The result defaults to false and is replaced only if the internal check returns
                // normally.
                retValue = InternalIsReferencedInHierarchy(nOid);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }

            finally {
                // The result is logged on every call. If the inner call throws, the logged value
                // is false, the default.
                Logger.DoLog("WaferLevelPackageBoardElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID);
            }
            return retValue;
        }
        
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty up = null;

            // Only the first entry of the operation is read. Each entry names one property and the
            // value to restore.
            up = operation[0];
            PropertyId id = up.Id;
            object objValue = up.Value;
            
            switch (id)
            {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_GridBoardRef:
            {
                // Logs the value being replaced and the value being restored, under the Undo
                // category.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldGridBoard + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldGridBoard;
                // The stored value must be a GridBoard or null. Any other type makes the cast
                // throw InvalidCastException.
                _fieldGridBoard = (GridBoard)objValue;

                // The coupler is rebuilt from the restored proxy, with 0 when the previous value
                // was null. This keeps the coupler and the proxy in step, as the setter does.
                if (_fieldGridBoard != null)
                {
                    _fieldGridBoardId.SetOID(_fieldGridBoard.OID, SessionInstance);
                }
                else
                {
                    _fieldGridBoardId.SetOID(0, SessionInstance);
                }

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldBoardOrientation + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldBoardOrientation;
                // Undo writes only the local field. No service call is made here.
                _fieldBoardOrientation = (BoardOrientation)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldExplicitOffsetX + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldExplicitOffsetX;
                // Unboxing requires the stored object to be a boxed double, which is what the
                // setter passed to RollbackManager.Set.
                _fieldExplicitOffsetX = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldExplicitOffsetY + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldExplicitOffsetY;
                _fieldExplicitOffsetY = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingCenterOffsetX + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingCenterOffsetX;
                // The restored offset comes from the rollback entry, not from the service.
                _fieldMoldingCenterOffsetX = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingCenterOffsetY + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingCenterOffsetY;
                _fieldMoldingCenterOffsetY = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingFactorNumeratorX + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingFactorNumeratorX;
                // Restores the numerator alone. A denominator changed in the same session is
                // undone by its own entry.
                _fieldMoldingFactorNumeratorX = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingFactorDenominatorX + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingFactorDenominatorX;
                // Restores the X denominator locally, without contacting the service.
                _fieldMoldingFactorDenominatorX = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingFactorNumeratorY + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingFactorNumeratorY;
                _fieldMoldingFactorNumeratorY = (double)objValue;

                objValue = objTemp;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + 
                                                  id + "] Value ] [" + _fieldMoldingFactorDenominatorY + "] Orig Value = [" + objValue + "].",
                                      "Undo");
                object objTemp = _fieldMoldingFactorDenominatorY;
                // Restores the Y denominator locally, as in the other field cases.
                _fieldMoldingFactorDenominatorY = (double)objValue;

                objValue = objTemp;
                break;
            }
            default:
            {
                //Forward Undo request object
                objValue = OnCustomUndo(id, objValue);
                break;
            }
            }
        }
        
        
        /// <summary>
        /// This function is only used by ProxyArch.Proxy .Please do not use.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObject(int nOid) {
            try {
                // A shallow match on this object's own OID. Otherwise the hook is asked. The grid
                // board is not examined, unlike in InternalFindObjectDeep.
                if ((OID == nOid)) {
                    return this;
                }

                IObject findObj = null;

                // Whatever the hook returns, including null, is the result.
                findObj = OnInternalFindObject(nOid);
                return findObj;
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject retVal = null;
                
                if ((OID == nOid))
                {
                    return this;
                }
                
                // This deep search resolves the grid board from its coupler when needed, so a
                // search can create the board proxy as a side effect.
                if ((_fieldGridBoard == null) 
                            && (_fieldGridBoardId.IsLoaded == true))
                {
                    _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(this.SessionInstance, _fieldGridBoardId);
                }
                if ((_fieldGridBoard != null)) {
                    // The board's own deep search runs first. The direct OID comparison after it
                    // covers the case where that search returns null for the board itself.
                    retVal = ((InternalIObject)(_fieldGridBoard)).InternalFindObjectDeep(nOid);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                    
                    if (((IObject)(_fieldGridBoard)).OID == nOid)
                    {
                        return _fieldGridBoard;
                    }
                }
                // The hook is consulted only when neither the board nor anything below it matched.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
 
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject retVal = null;

                // Compares against the coupler's OID, so a match is found even before the board
                // proxy exists. The proxy is created only on a match.
                if (_fieldGridBoardId.IsLoaded && this._fieldGridBoardId.OID == nServerObjectId)
                {
                    if ((_fieldGridBoard == null))
                    {
                        _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(this.SessionInstance, _fieldGridBoardId);
                    }
                    
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldGridBoard.ObjectType);
                    return _fieldGridBoard;
                }
            
                // Anything other than the grid board is left to the hook.
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
        /// <summary>
        /// Executes the code that is responsible for some logic in regards to the serverobjectcache.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true do not fetch children.</param>
        /// <param name="nHierarchyLevel">Contains the level this object is from top.</param>
        /// <param name="dictServerObjects">All the children serverobjects is added in this dictionary.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // Children sit one level below this object. Called with level 2, the grid board is
                // recorded at level 3, and that level is what the board's own traversal receives.
                nHierarchyLevel = (nHierarchyLevel + 1);
                
                // With bOnlyIncludeLoaded set to true, an unresolved board is never resolved here
                // and so is not collected.
                if (!bOnlyIncludeLoaded)
                {
                    if ((this._fieldGridBoard == null) 
                                && (this._fieldGridBoardId.IsLoaded == true))
                    {
                        _fieldGridBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GridBoard>(this.SessionInstance, _fieldGridBoardId);
                    }
                }

                // Only a board that reports IsServerObject is collected or traversed.
                if ((this._fieldGridBoard != null) &&
                     this._fieldGridBoard.IsServerObject)
                {
                    // ContainsKey guards Dictionary.Add, which throws on duplicate keys. The first
                    // level recorded for a board is kept, but the recursion below still runs every
                    // time.
                    if (!dictServerObjects.ContainsKey(this._fieldGridBoard))
                    {
                        dictServerObjects.Add(this._fieldGridBoard, nHierarchyLevel);
                    }
                    ((InternalIObject)(this._fieldGridBoard)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the children SubObject that are logicaly belonging to current object.
        /// </summary>
        /// <param name="childObjects">The array list that exists in a collection class or an iobject class.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            try {
                // This element adds itself. It has no sub-object collections of its own, so any
                // further entries come from the hook.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
        
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // An OID equal to this object's own counts as referenced.
                if ((OID == nOid)) {
                    return true;
                }

                // Only an already resolved board is examined. Unlike the find methods, this never
                // resolves the coupler, so a board known only by its OID does not count here.
                if ((this._fieldGridBoard != null)) {
                    if (((InternalIObject)(this._fieldGridBoard)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
    
                    if (((IObject)(this._fieldGridBoard)).OID == nOid) {
                        return true;
                    }
                }

                // The hook has the final say when neither this object nor the cached board
                // matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            

            catch (Exception ce) {
                Logger.DoLog("WaferLevelPackageBoardElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ce);
                throw;
            }
        }
    }
}
