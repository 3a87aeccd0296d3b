/*
 * Proxy for one restriction rule kept on a remote service. It holds the rule's OID, caches some
 * values locally and sends every other read or write through a service channel that SessionManager
 * returns for the session. Public constructors create the rule on the server and load the returned
 * data contract; internal ones build the proxy from data, an association id or a create
 * notification handed over by a parent. LoadData and the notification handlers fill the cached
 * fields, while setters call the server first and then log the replaced value with
 * RollbackManager. The four reference fields act as this rule's children for the recursive find,
 * gather and delete handling.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Represents a OptRestrictionRule on the server.
    /// </summary>
    [global::System.Serializable()]
    public sealed class OptRestrictionRule : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// The _IOptRestrictionObject
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase _fieldOptRestrictionObject;
        
        /// <summary>
        /// The _IOptRestrictionTarget
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase _fieldOptRestrictionTarget;
        
        /// <summary>
        /// The _ActionBind
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction _fieldActionBind = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction.Bind;
        
        /// <summary>
        /// The _SubTarget
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget _fieldSubTarget = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget.All;
        
        /// <summary>
        /// The _RuleNoRef
        /// </summary>
        private int _fieldRuleNoRef = 0;
        
        /// <summary>
        /// The _IRestrictionTargetExt
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase _fieldRestrictionTargetExt;
        
        /// <summary>
        /// The _IRestrictionObjectExt
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase _fieldRestrictionObjectExt;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        ///Starts the a new transaction.
        /// </summary>
        /// <param name="objOptRestrictionObject">An object the restriction rule is defined for (ComponentShape, Component or FeederType).</param>
        /// <param name="objActionBind">The rule type (Bind or Exclude).</param>
        /// <param name="objOptRestrictionTarget">Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (Station, StationType or empty which means implicitly Line).</param>
        /// <param name="objSubTarget">Specifies the sub target of this restriction.</param>
        /// <param name="nRuleNoRef">Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.</param>
        /// <param name="objRestrictionTargetExt">Assign the Restriction Target extended property. Handles the SubTarget as well</param>
        /// <param name="objRestrictionObjectExt">Assign the Restriction Object extended property.</param>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(Pro" +
            "xArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objOptRestrictionObject, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction> objActionBind, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objOptRestrictionTarget, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget> objSubTarget, global::System.Nullable<int> nRuleNoRef, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objRestrictionTargetExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objRestrictionObjectExt) {
            // Logging is guarded by IsDebugEnabled, so the message is only built when debug output
            // is on. The text is a fixed string naming the arguments, not their values. No session
            // is passed to the base here, so everything below uses the SessionInstance the base
            // sets up by itself, which the Obsolete message limits to a single adapter connection.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject" +
                        ".OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRes" +
                        "trictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRest" +
                        "rictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?" +
                        "0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObje" +
                        "ctExt.OID)", new object[0]);
            }
            // The whole create runs inside one TransactionScope on the session. Commit is only
            // reached after the retry loop ends; if an exception escapes, the using block disposes
            // the scope without Commit having been called.
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int nRetryAttempts = 0;
                // This retry loop is shared by every server call in this class: each pass either
                // probes the service or makes the call and breaks. The method never increments
                // nRetryAttempts itself. It changes only through the ref arguments handed to
                // ReliableChannelHelper, and the loop ends once it reaches
                // MaxNumberOfRetryAttempts or after a successful call.
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // When the service is not marked alive and the session is not
                        // initializing, this pass only runs ForceCheckAlive and makes no create
                        // call; the create is tried on a later pass. While the session is
                        // initializing, the call goes ahead even if IsServiceAlive is false.
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            // The contract is rebuilt on every pass of the loop, so a retried call
                            // sends a fresh object. Only arguments that were supplied are copied:
                            // null references and nullable values without a value leave the
                            // contract's own defaults for the server to use.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule();
                            if ((objOptRestrictionObject != null)) {
                                // References travel by OID only. A new contract-side
                                // IRestrictionObjectBase instance is created and given the proxy's
                                // OID, so no proxy state beyond the identifier is sent.
                                objData.OptRestrictionObject = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID = objOptRestrictionObject.OID };
                            }
                            if (objActionBind.HasValue) {
                                // The enum goes over the wire as its int value through the _Int
                                // member; Bind, for example, is sent as (int)Bind. When
                                // objActionBind is null, nothing is set here.
                                objData.ActionBind_Int = ((int)(objActionBind));
                            }
                            if ((objOptRestrictionTarget != null)) {
                                // The target is sent as a bare contract ObjectBase that carries
                                // just the OID, cast to the contract's IRestrictionTargetBase. Its
                                // object type is not filled in on the client side.
                                objData.OptRestrictionTarget = ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase)(new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID = objOptRestrictionTarget.OID }));
                            }
                            if (objSubTarget.HasValue) {
                                objData.SubTarget_Int = ((int)(objSubTarget));
                            }
                            if (nRuleNoRef.HasValue) {
                                // HasValue keeps an explicit 0 distinct from no value. nRuleNoRef
                                // = 0 sets RuleNoRef to 0, while null leaves the contract's member
                                // as the contract initialised it.
                                objData.RuleNoRef = nRuleNoRef.Value;
                            }
                            if ((objRestrictionTargetExt != null)) {
                                // The extended target is wrapped the same OID-only way as the main
                                // target.
                                objData.RestrictionTargetExt = ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase)(new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID = objRestrictionTargetExt.OID }));
                            }
                            if ((objRestrictionObjectExt != null)) {
                                objData.RestrictionObjectExt = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID = objRestrictionObjectExt.OID };
                            }
                            // CreateWithInitialData returns the server's view of the new rule.
                            // LoadData copies it into the fields, sets the OID and adds the proxy
                            // to the session's object cache. Marking the service alive afterwards
                            // lets later calls skip the probe branch; break then leaves the loop
                            // so the scope can commit.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        // A communication failure is handed to ReliableChannelHelper together with
                        // the counter by reference. If the helper returns, control goes back to
                        // the loop head, and the whole contract is built and sent again.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        // Socket errors take the same retry path as communication errors.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        // Any other exception is logged at Error level with the exception
                        // attached. It is then rethrown, so it is not retried and the transaction
                        // is left without Commit.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,Proxy" +
                                "BizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetB" +
                                "ase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTa" +
                                "rget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,P" +
                                "roxyBizi.IRestrictionObjectBase objRestrictionObjectExt): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        // throw without an operand keeps the original stack trace for the caller.
                        throw;
                    }
                }
                // Reached after a successful break or when the loop runs out; Commit closes the
                // transaction opened before the loop.
                objTransactionScope.Commit();
                // The return sits inside the using block, so the scope is still disposed on the
                // way out.
                return;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        ///Starts the a new transaction.
        /// </summary>
        /// <param name="objOptRestrictionObject">An object the restriction rule is defined for (ComponentShape, Component or FeederType).</param>
        /// <param name="objActionBind">The rule type (Bind or Exclude).</param>
        /// <param name="objOptRestrictionTarget">Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (Station, StationType or empty which means implicitly Line).</param>
        /// <param name="objSubTarget">Specifies the sub target of this restriction.</param>
        /// <param name="nRuleNoRef">Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.</param>
        /// <param name="objRestrictionTargetExt">Assign the Restriction Target extended property. Handles the SubTarget as well</param>
        /// <param name="objRestrictionObjectExt">Assign the Restriction Object extended property.</param>
        /// <param name="session"></param>
        public OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objOptRestrictionObject, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction> objActionBind, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objOptRestrictionTarget, global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget> objSubTarget, global::System.Nullable<int> nRuleNoRef, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objRestrictionTargetExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objRestrictionObjectExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same create sequence as the obsolete overload, but base(session) binds the proxy to
            // the given session before anything else. SessionInstance, the channel returned by
            // GetChannel and the TransactionScope therefore all use that session. This is the
            // overload named by the Obsolete message for connections to more than one adapter.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject" +
                        ".OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRes" +
                        "trictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRest" +
                        "rictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?" +
                        "0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObje" +
                        "ctExt.OID)", new object[0]);
            }
            // The scope is opened on SessionInstance after the base constructor has set it from
            // the session argument.
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            // Built inside the loop body, so each retry starts from an empty
                            // contract and reads every argument again.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule();
                            if ((objOptRestrictionObject != null)) {
                                objData.OptRestrictionObject = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID = objOptRestrictionObject.OID };
                            }
                            if (objActionBind.HasValue) {
                                objData.ActionBind_Int = ((int)(objActionBind));
                            }
                            if ((objOptRestrictionTarget != null)) {
                                objData.OptRestrictionTarget = ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase)(new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID = objOptRestrictionTarget.OID }));
                            }
                            if (objSubTarget.HasValue) {
                                objData.SubTarget_Int = ((int)(objSubTarget));
                            }
                            if (nRuleNoRef.HasValue) {
                                objData.RuleNoRef = nRuleNoRef.Value;
                            }
                            if ((objRestrictionTargetExt != null)) {
                                objData.RestrictionTargetExt = ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase)(new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID = objRestrictionTargetExt.OID }));
                            }
                            if ((objRestrictionObjectExt != null)) {
                                objData.RestrictionObjectExt = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID = objRestrictionObjectExt.OID };
                            }
                            // LoadData runs inside the same try block as the server call, so an
                            // exception from loading is caught by the clauses below just like one
                            // from the call itself.
                            LoadData(GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        // Communication errors go to the helper with the shared counter; the loop
                        // head then decides whether another pass is allowed.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        // The logged signature includes the session parameter, so this overload
                        // can be told apart from the obsolete one in the log.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,Proxy" +
                                "BizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetB" +
                                "ase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTa" +
                                "rget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,P" +
                                "roxyBizi.IRestrictionObjectBase objRestrictionObjectExt, ProxyArch.Session sess" +
                                "ion): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                // Commit is only called on normal exit; an exception rethrown above skips it.
                objTransactionScope.Commit();
                return;
            }
        }
        
        /// <summary>
        /// Last step of LoadData before IsLoaded is set. It resolves two references from their
        /// numeric Ref members through SessionInstance.GetObject, and so overrides what LoadData
        /// set for those two fields from the embedded contracts. For example,
        /// OptRestrictionObjectRef = 17 stores GetObject(17) if that object is an
        /// IRestrictionObjectBase, and null otherwise because of the as cast. A Ref of 0 or less
        /// clears the field, and the two target fields are not touched here.
        /// </summary>
        internal override void OnLoadDataComplete(object dataObjectBase) {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objData = dataObjectBase as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule;
            // objData is null when dataObjectBase is not an OptRestrictionRule contract, and the
            // method then leaves all fields unchanged.
            if (((objData as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase) 
                        != null)) {
                // Load object references _fieldOptRestrictionObject
                if ((objData.OptRestrictionObjectRef > 0)) {
                    _fieldOptRestrictionObject = (SessionInstance.GetObject(objData.OptRestrictionObjectRef) as global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase);
                }
                else {
                    _fieldOptRestrictionObject = null;
                }
                // Load reference _fieldRestrictionObjectExt
                if ((objData.RestrictionObjectExtRef > 0)) {
                    // The extended object reference follows the same rule: a positive Ref looks up
                    // the session object, anything else clears the field.
                    _fieldRestrictionObjectExt = (SessionInstance.GetObject(objData.RestrictionObjectExtRef) as global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase);
                }
                else {
                    _fieldRestrictionObjectExt = null;
                }
            }
        }
        
        /// <summary>
        /// Called when this methods Proxy object is [re-]created during binary deserialization
        ///or deserialized as a child object of another proxy instance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // Deserialization restores no session, so the proxy is first attached to
            // Session.InitializingSessionForDeserialization, before any cache or parent work that
            // needs one.
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Resource objects are registered again in the session's static non-server cache under
            // their OID, as LoadData does for them; other objects are not added here.
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are rebuilt last, after the session and cache entries exist.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        /// </summary>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(Pro" +
            "xArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictionRule() {
            // Obsolete parameterless form. Like the other obsolete constructor, it passes no
            // session to the base. It creates an empty rule with Create() and, unlike the
            // constructors that take initial values, opens no TransactionScope.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule()", new object[0]);
            }
            int nRetryAttempts = 0;
            for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else {
                        // Create() sends no values, so the server chooses every initial setting
                        // and LoadData copies them into the fields.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        /// </summary>
        /// <param name="session"></param>
        public OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Session-bound counterpart of the parameterless constructor: base(session) sets
            // SessionInstance, then the same create-and-load loop runs without a transaction.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule()", new object[0]);
            }
            int nRetryAttempts = 0;
            for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else {
                        // Success sets IsServiceAlive and breaks out; failures go through the
                        // catch clauses and back to the loop head.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        /// This constructor called when a child object is associated
        /// or retrieved from the server as a child of its parent.
        /// In the associate case the object already exists as an
        /// independent object on the server.
        /// In the retrieve case the object gets construced on the
        /// server and does not necessarily exist as an indepent
        /// object.
        /// The object's current settings are loaded from the given
        /// data contract.
        /// </summary>
        /// <param name="data">A data contract containing the object's
        /// current settings.</param>
        /// <param name="parent">The parent container object (never
        /// the parent server object).</param>
        /// <param name="session">Session object.</param>
        internal OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Used when a parent hands over data it already holds. The parent is set before
            // LoadData, and this constructor passes true as SetParent's second argument where the
            // other internal constructors pass false.
            SetParent(parent, true, true);
            // Loading assigns the OID and fills the fields, so AddToServerObjectSubObjectCache
            // then runs with the object already carrying that OID.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        internal OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This variant also records an association id. _aid is assigned after LoadData and is
            // the value OnUpdatedAssociation later sends to the server.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            // The cache entry is added last, after parent, data and association id are all in
            // place.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule"/> class.
        /// This constructor is called when a create sub object
        /// notification has been received from the server.
        /// </summary>
        /// <param name="parent">The parent container object (never
        /// the parent server object).</param>
        /// <param name="notificationCreate">The notification data object.</param>
        /// <param name="session">Session object.</param>
        internal OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            // Built from a create notification instead of a data contract. base(session,
            // notificationCreate) receives the notification, and the object type is set explicitly
            // because no LoadData call sets it on this path.
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
            // A create notification may carry an update part. When present, its packets are
            // applied through the same handler used for later update notifications, which fills
            // the cached fields.
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded without LoadData, so fields not covered by update
            // packets keep their initializer values: Bind, All, 0 and null references.
            IsLoaded = true;
            // The object is added to the parent's sub-object cache only after the object type and
            // notification values are set.
            AddToServerObjectSubObjectCache(parent);
        }
        
        internal OptRestrictionRule(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Receives only a parent and an association id, with no data. All cached fields keep
            // their initializer defaults until a notification or Reload fills them, yet IsLoaded
            // is still set to true.
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Type-checked entry for base-class callers. A contract of any other type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objData = (data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule);
            if ((objData != null)) {
                LoadData(objData);
            }
        }
        
        /// <summary>
        /// Loads the data from the specified data object.
        /// </summary>
        /// <param name="data">Data object.</param>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule data) {
            // The lock on LockObject serializes loads of this proxy, so field updates from two
            // threads cannot interleave.
            lock (LockObject) {
                // A resource object that is already loaded ignores new data completely. This also
                // applies to Reload, which then leaves the fields as they were.
                if ((IsLoaded && IsResourceObject)) {
                    return;
                }
                // The load is logged through DoLog without the debug check, once for each call
                // that gets past the early return.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading OptRestrictionRule with OID: {0}", new object[] {
                            data.OID});
                // IsLoaded stays false while the fields are being replaced. It becomes true only
                // at the very end, after OnLoadDataComplete.
                IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids; when a mapping exists, the
                // contract's OID is rewritten in place. For example, data.OID = -5 with
                // MapOids[-5] = 1234 makes this proxy use 1234. A negative OID without a mapping
                // is kept as it is.
                if ((data.OID < 0)) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache entry, because
                // AddNonServerNewlyCreated is keyed by OID.
                SetOid(data.OID);
                // base.LoadData receives the contract after the OID rewrite, so the base class
                // sees the mapped value as well.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The _Int values are cast straight to the enums. C# accepts any int in such a
                // cast, so a value with no named member is stored unchanged rather than rejected.
                _fieldActionBind = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction)(data.ActionBind_Int));
                _fieldSubTarget = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget)(data.SubTarget_Int));
                // RuleNoRef is copied as delivered, including 0.
                _fieldRuleNoRef = data.RuleNoRef;
                // The embedded contract's ObjectType_Int chooses which proxy class
                // GetOrCreateServer builds or reuses for this session. Only the two codes tested
                // below assign the field. With any other code the field keeps its previous value
                // until OnLoadDataComplete sets it from the Ref member.
                if ((data.OptRestrictionObject != null)) {
                    if ((data.OptRestrictionObject.ObjectType_Int == 25)) {
                        // The contract's IRestrictionObjectBase is a class, since the constructors
                        // create it with new. Reaching the concrete contract type therefore needs
                        // the detour through object, and the cast throws InvalidCastException if
                        // the runtime type does not match.
                        _fieldOptRestrictionObject = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component)((object)(data.OptRestrictionObject))));
                    }
                    if ((data.OptRestrictionObject.ObjectType_Int == 7)) {
                        _fieldOptRestrictionObject = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)((object)(data.OptRestrictionObject))));
                    }
                }
                else {
                    // A missing embedded object contract nulls the field here; OnLoadDataComplete
                    // may still set it again from OptRestrictionObjectRef.
                    _fieldOptRestrictionObject = null;
                }
                // Targets are checked against three type codes. The target contract is typed as
                // the contract interface, so it is cast to ObjectBase to read ObjectType_Int. An
                // unmatched code leaves the previous target in place.
                if ((data.OptRestrictionTarget != null)) {
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.OptRestrictionTarget)).ObjectType_Int == 15) {
                        _fieldOptRestrictionTarget = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Station>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station)(data.OptRestrictionTarget)));
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.OptRestrictionTarget)).ObjectType_Int == 34) {
                        // The StationType branch uses GetOrCreateStatic, while the Station and
                        // Line branches use GetOrCreateServer.
                        _fieldOptRestrictionTarget = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType)(data.OptRestrictionTarget)));
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.OptRestrictionTarget)).ObjectType_Int == 3) {
                        _fieldOptRestrictionTarget = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Line>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line)(data.OptRestrictionTarget)));
                    }
                }
                else {
                    // A missing target contract clears the field. OnLoadDataComplete does not
                    // revisit the target fields, so whatever is set here is their final value for
                    // this load.
                    _fieldOptRestrictionTarget = null;
                }
                // The extended target follows the same three-way selection as
                // OptRestrictionTarget, with the same factory for each type code.
                if ((data.RestrictionTargetExt != null)) {
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.RestrictionTargetExt)).ObjectType_Int == 15) {
                        _fieldRestrictionTargetExt = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Station>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station)(data.RestrictionTargetExt)));
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.RestrictionTargetExt)).ObjectType_Int == 34) {
                        _fieldRestrictionTargetExt = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType)(data.RestrictionTargetExt)));
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(data.RestrictionTargetExt)).ObjectType_Int == 3) {
                        _fieldRestrictionTargetExt = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Line>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line)(data.RestrictionTargetExt)));
                    }
                }
                else {
                    _fieldRestrictionTargetExt = null;
                }
                // The extended object uses the same two type codes as OptRestrictionObject, and
                // its field is later overridden from RestrictionObjectExtRef in
                // OnLoadDataComplete.
                if ((data.RestrictionObjectExt != null)) {
                    if ((data.RestrictionObjectExt.ObjectType_Int == 25)) {
                        _fieldRestrictionObjectExt = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component)((object)(data.RestrictionObjectExt))));
                    }
                    if ((data.RestrictionObjectExt.ObjectType_Int == 7)) {
                        _fieldRestrictionObjectExt = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, ((global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)((object)(data.RestrictionObjectExt))));
                    }
                }
                else {
                    _fieldRestrictionObjectExt = null;
                }
                // Resource objects are also registered in the static non-server cache, in addition
                // to the newly created entry added earlier in this method.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
                // The same contract is passed to OnLoadDataComplete, which resolves the two object
                // references by their Ref members after every field above is assigned.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reloads the object's current state from the server.
        /// The state of the object before the method was
        /// called gets lost.
        /// </summary>
        public override void Reload() {
            // Discards local state by fetching the current contract from the server and running it
            // through LoadData. It uses the usual retry loop but opens no transaction, and nothing
            // is written to the server.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule.Reload()", new object[0]);
            }
            int nRetryAttempts = 0;
            for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else {
                        // The server locates the rule by three ids, all taken from the current
                        // proxy state: its own OID, ParentId and ServerObjectId.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(objData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                    // Non-communication errors end the reload at once, leaving the fields as the
                    // last successful load left them.
                    throw;
                }
            }
        }
        
        /// <summary>
        /// An object the restriction rule is defined for (IComponentShape, IComponent or IFeederType).
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("An object the restriction rule is defined for (IComponentShape, IComponent or IFeederType)" +
            ".")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase OptRestrictionObject {
            get {
                return _fieldOptRestrictionObject;
            }
            set {
                // The guard skips the server only when the current field is non-null and Equals
                // the new value. With a null field the condition is always true, so assigning null
                // to an empty reference still makes a server call. For example, field A with value
                // A is skipped, while field null with value null is sent.
                if ((((_fieldOptRestrictionObject != null) 
                            && _fieldOptRestrictionObject.Equals(value)) 
                            == false)) {
                    // Session validation runs before the transaction is opened or any server call
                    // is made, so anything it throws leaves the field, the server and the rollback
                    // log untouched.
                    ValidateObjectSessionInstances(value);
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // Remove object from children cache and set parent to null
                                    if (((_fieldOptRestrictionObject != null) 
                                                && ((object)_fieldOptRestrictionObject != (object)value))) {
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    // By this point the old object, if present and a different
                                    // instance from value, has already been removed from its
                                    // sub-object cache with its parent cleared. That check uses
                                    // reference identity, not Equals.
                                    if ((value != null)) {
                                        // The server is updated before any local change. If this
                                        // call throws, the field and the rollback log keep their
                                        // old state, and the catch clauses decide whether to
                                        // retry.
                                        GetChannel().set_OptRestrictionObject(OID, ParentId, ServerObjectId, new global::System.Nullable<int>(value.OID));
                                        // The outgoing value is recorded under this property id
                                        // before the field changes; IUndo.Undo has a case for the
                                        // same id that writes a stored value back.
                                        RollbackManager.Set(_fieldOptRestrictionObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject, this);
                                        // After assignment, the new reference gets this rule as
                                        // its parent and is added to the sub-object cache with
                                        // this rule as owner.
                                        _fieldOptRestrictionObject = value;
                                        // Set parent and add to children cache
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).SetParent(this, false, true);
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        // Clearing sends an empty int? so the server drops the
                                        // reference. No parent wiring follows, because there is no
                                        // object to attach.
                                        GetChannel().set_OptRestrictionObject(OID, ParentId, ServerObjectId, default(global::System.Nullable<int>));
                                        RollbackManager.Set(_fieldOptRestrictionObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject, this);
                                        _fieldOptRestrictionObject = null;
                                    }
                                    // Success in either branch marks the service alive and leaves
                                    // the loop.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                // Unexpected errors are logged with the property signature and
                                // rethrown, ending the setter without Commit.
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase OptRestrictionObject: Got " +
                                        "exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        // Commit runs once, after the single successful pass or after the loop
                        // gives up.
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Action bind
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction.Bind)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Action bind")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction ActionBind {
            // Returns the value cached by the last load, notification, set or undo; no server call
            // is made.
            get {
                return _fieldActionBind;
            }
            set {
                // Enum Equals compares values, so assigning the current value does nothing; only a
                // real change reaches the server.
                if (_fieldActionBind.Equals(value) == false) {
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // The value is sent as the enum's int, and the cached field
                                    // changes only after the server call returns.
                                    GetChannel().set_ActionBind_Int(OID, ParentId, ServerObjectId, ((int)(value)));
                                    // The previous enum value is recorded first; the ActionBind
                                    // case in IUndo.Undo casts a stored value back to
                                    // OptRestrictionRuleAction.
                                    RollbackManager.Set(_fieldActionBind, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind, this);
                                    _fieldActionBind = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleAction ActionBind: Got ex" +
                                        "ception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        // The transaction for this change commits only after the loop has
                        // finished.
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (IStation, IStationType or empty which means implicitly Line).
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign a reference - The restriction rule for an object is bound/excluded to/from" +
            " this specified Target. (IStation, IStationType or empty which means implicitly " +
            "Line).")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase OptRestrictionTarget {
            // Returns the cached target, which is null when none has been loaded or set.
            get {
                return _fieldOptRestrictionTarget;
            }
            set {
                // Same guard as OptRestrictionObject: an equal non-null target is skipped, while a
                // null field always proceeds to the server.
                if ((((_fieldOptRestrictionTarget != null) 
                            && _fieldOptRestrictionTarget.Equals(value)) 
                            == false)) {
                    // Checked before the transaction starts, so a value from a mismatched session
                    // is dealt with before any server call.
                    ValidateObjectSessionInstances(value);
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // Remove object from children cache and set parent to null
                                    if (((_fieldOptRestrictionTarget != null) 
                                                && ((object)_fieldOptRestrictionTarget != (object)value))) {
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    // The previous target has already been detached unless it is
                                    // the same instance as value.
                                    if ((value != null)) {
                                        // The new target's OID is sent first. Rollback, field
                                        // update and parent wiring follow only after the call
                                        // returns.
                                        GetChannel().set_OptRestrictionTarget(OID, ParentId, ServerObjectId, new global::System.Nullable<int>(value.OID));
                                        RollbackManager.Set(_fieldOptRestrictionTarget, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
                                        _fieldOptRestrictionTarget = value;
                                        // Set parent and add to children cache
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).SetParent(this, false, true);
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        // Passing no value clears the target on the server, and
                                        // the proxy then holds null.
                                        GetChannel().set_OptRestrictionTarget(OID, ParentId, ServerObjectId, default(global::System.Nullable<int>));
                                        RollbackManager.Set(_fieldOptRestrictionTarget, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
                                        _fieldOptRestrictionTarget = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase OptRestrictionTarget: G" +
                                        "ot exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specifies the sub target of this restriction.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget.All)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies the sub target of this restriction.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget SubTarget {
            // Returns the cached sub target; the field initializer makes it All until a load or
            // set changes it.
            get {
                return _fieldSubTarget;
            }
            set {
                // Only a changed value reaches the server; the rest of the sequence matches
                // ActionBind.
                if (_fieldSubTarget.Equals(value) == false) {
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // The value is sent as an int through set_SubTarget_Int.
                                    GetChannel().set_SubTarget_Int(OID, ParentId, ServerObjectId, ((int)(value)));
                                    // The old sub target is recorded under
                                    // OptRestrictionRule_SubTarget, which has its own case in
                                    // IUndo.Undo.
                                    RollbackManager.Set(_fieldSubTarget, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget, this);
                                    _fieldSubTarget = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleSubTarget SubTarget: Got" +
                                        " exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Internally used by IntegrityCheck to provide error information to the Desk.  Indicates the status of the Restriction item (i.e., is it valid and does it conflict with any other items within the same Restriction object)
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Internally used by IntegrityCheck to provide error information to the Desk.  In" +
            "dicates the status of the Restriction item (i.e., is it valid and does it conflic" +
            "t with any other items within the same Restriction object)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus Status {
            // Status has no backing field, so every read is a server round trip through the retry
            // loop.
            get {
                // Undefined is what comes back when the loop ends without a successful call.
                global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus result = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            // The server's int is cast to the enum without a range check.
                            result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus)(GetChannel().get_Status_Int(OID, ParentId, ServerObjectId)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception" +
                                "!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
            // The setter writes straight to the server, with no equality check and no rollback
            // record. Repeated assignments therefore each make a call, and IUndo.Undo has no case
            // for Status.
            set {
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nRetryAttempts = 0;
                    for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else {
                                // Every assignment is forwarded, even when the server already
                                // holds that value.
                                GetChannel().set_Status_Int(OID, ParentId, ServerObjectId, ((int)(value)));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (global::System.Exception e) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception" +
                                    "!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Internally used by IntegrityCheck to provide error information to the Desk. In " +
            "case of a conflict the rule that is in conflict with this rule is stored here.  Co" +
            "ntains the row number (in the Restriction object\'s grid control) with which a Re" +
            "striction item is in conflict.Default: 0.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int RuleNoRef {
            // Returns the cached number; 0 from the initializer until a load or set changes it.
            get {
                return _fieldRuleNoRef;
            }
            set {
                // int Equals compares values, so writing the same number again is skipped.
                if (_fieldRuleNoRef.Equals(value) == false) {
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // The number is sent as it is; no range check is applied here,
                                    // so negative values reach the server too.
                                    GetChannel().set_RuleNoRef(OID, ParentId, ServerObjectId, value);
                                    // The previous number is recorded for undo before the field is
                                    // overwritten.
                                    RollbackManager.Set(_fieldRuleNoRef, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef, this);
                                    _fieldRuleNoRef = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:int RuleNoRef: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Property to get the Status as a get only property for use in GUI
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Property to get the Status as a get only property for use in GUI")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus StatusExt {
            // Read-only counterpart of Status, fetched through its own server member
            // get_StatusExt_Int on every access.
            get {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus result = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus)(GetChannel().get_StatusExt_Int(OID, ParentId, ServerObjectId)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus StatusExt: Got e" +
                                "xception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// In this class every property marked Model(false) has no backing field and asks the
        /// server on each read, while the Model(true) properties return cached fields.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType RestrictionObjectType {
            get {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType result = global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            // The server's int is cast to ObjectServerType. ObjectServerType.Null
                            // remains the result if no pass succeeds.
                            result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)(GetChannel().get_RestrictionObjectType_Int(OID, ParentId, ServerObjectId)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionObjectType: G" +
                                "ot exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Same pattern for the target's type, read through get_RestrictionTargetType_Int.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType RestrictionTargetType {
            get {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType result = global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)(GetChannel().get_RestrictionTargetType_Int(OID, ParentId, ServerObjectId)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionTargetType: Got" +
                                " exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int RowNumber {
            get {
                // The result starts at 0 and is replaced only by a successful get_RowNumber call.
                int result = 0;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            result = GetChannel().get_RowNumber(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:int RowNumber: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string ConflictNumber {
            get {
                // The result is null if no call succeeds or if the server itself returns null.
                string result = null;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            result = GetChannel().get_ConflictNumber(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string ConflictNumber: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// The Lookup attribute names SubTargetList, the string-array property further down; the
        /// SubTargetExt value itself is held only on the server.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("SubTargetList")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string SubTargetExt {
            get {
                string result = null;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            result = GetChannel().get_SubTargetExt(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                return result;
            }
            // Unlike SubTarget, this setter has no equality check and records nothing for undo;
            // each assignment is forwarded inside a transaction.
            set {
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nRetryAttempts = 0;
                    for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else {
                                // value may be null; it is passed to the server as given.
                                GetChannel().set_SubTargetExt(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                        }
                        catch (global::System.Exception e) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                            throw;
                        }
                    }
                    objTransactionScope.Commit();
                    // The return inside the using block still disposes the scope after Commit.
                    return;
                }
            }
        }
        
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string[] SubTargetList {
            get {
                string[] result = null;
                string[] localCollection = null;
                int nRetryAttempts = 0;
                for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else {
                            // The array is fetched on every access; nothing is cached between
                            // reads.
                            localCollection = GetChannel().get_SubTargetList(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                    }
                    catch (global::System.Exception e) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string [] SubTargetList: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                        throw;
                    }
                }
                // A non-null server array is copied element by element into a new array, so
                // callers get an array the proxy keeps no reference to. A null from the server
                // stays null, and an empty array yields an empty array.
                if ((localCollection != null)) {
                    if ((result == null)) {
                        global::System.Collections.Generic.List<string> localList = new global::System.Collections.Generic.List<string>();
                        foreach (string item in localCollection) {
                            localList.Add(item);
                        }
                        result = localList.ToArray();
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Assign the Restriction Target extended property. Handles the SubTarget as well
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the Restriction Target extended property. Handles the SubTarget as well" +
            "")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase RestrictionTargetExt {
            // Returns the cached extended target set by load, notification, setter or undo.
            get {
                return _fieldRestrictionTargetExt;
            }
            set {
                // Same guard as the other reference setters: only a non-null field equal to value
                // skips the server.
                if ((((_fieldRestrictionTargetExt != null) 
                            && _fieldRestrictionTargetExt.Equals(value)) 
                            == false)) {
                    ValidateObjectSessionInstances(value);
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // A non-null value is sent by OID, logged for undo, then given
                                    // this rule as parent and added to the sub-object cache. No
                                    // step in this branch detaches the previous target.
                                    if ((value != null)) {
                                        GetChannel().set_RestrictionTargetExt(OID, ParentId, ServerObjectId, new global::System.Nullable<int>(value.OID));
                                        RollbackManager.Set(_fieldRestrictionTargetExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
                                        _fieldRestrictionTargetExt = value;
                                        // Set parent and add to children cache
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldRestrictionTargetExt)).SetParent(this, false, true);
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldRestrictionTargetExt)).AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        GetChannel().set_RestrictionTargetExt(OID, ParentId, ServerObjectId, default(global::System.Nullable<int>));
                                        RollbackManager.Set(_fieldRestrictionTargetExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
                                        // Clearing removes the outgoing object from
                                        // ServerParentNamed, when one exists, before the field is
                                        // nulled, because the removal reads the object from the
                                        // field.
                                        if ((ServerParentNamed != null)) {
                                            ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
                                        }
                                        _fieldRestrictionTargetExt = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase RestrictionTargetExt: " +
                                        "Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Assign the Restriction Object extended property.
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the Restriction Object extended property.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase RestrictionObjectExt {
            // Returns the cached extended object; LoadData may have set it from the embedded
            // contract or OnLoadDataComplete from its Ref.
            get {
                return _fieldRestrictionObjectExt;
            }
            set {
                if ((((_fieldRestrictionObjectExt != null) 
                            && _fieldRestrictionObjectExt.Equals(value)) 
                            == false)) {
                    ValidateObjectSessionInstances(value);
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope objTransactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryAttempts = 0;
                        for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                            try {
                                if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                }
                                else {
                                    // The new object goes through the same OID send, rollback
                                    // record and parent wiring as RestrictionTargetExt.
                                    if ((value != null)) {
                                        GetChannel().set_RestrictionObjectExt(OID, ParentId, ServerObjectId, new global::System.Nullable<int>(value.OID));
                                        RollbackManager.Set(_fieldRestrictionObjectExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
                                        _fieldRestrictionObjectExt = value;
                                        // Set parent and add to children cache
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldRestrictionObjectExt)).SetParent(this, false, true);
                                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldRestrictionObjectExt)).AddToServerObjectSubObjectCache(this);
                                    }
                                    else {
                                        GetChannel().set_RestrictionObjectExt(OID, ParentId, ServerObjectId, default(global::System.Nullable<int>));
                                        RollbackManager.Set(_fieldRestrictionObjectExt, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
                                        // Same order as for RestrictionTargetExt: remove from the
                                        // named parent first, then null the field.
                                        if ((ServerParentNamed != null)) {
                                            ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
                                        }
                                        _fieldRestrictionObjectExt = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                            }
                            catch (global::System.Exception e) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase RestrictionObjectExt:" +
                                        " Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                                throw;
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Called when the objects proxy association on the proxy
        /// client side has been modified.
        /// This will be automatically called by the framework and
        /// does not need to be called. SetParent() does not trigger
        /// this method.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            // Reports the current association id to the server after the client-side association
            // has changed. It uses the retry loop but opens no transaction.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule.OnUpdatedAssociation()", new object[0]);
            }
            int nRetryAttempts = 0;
            for (; (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else {
                        // The association id is sent as its int value, together with the ids that
                        // locate this object.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, ((int)(_aid)));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Every call asks SessionManager for the IOptRestrictionRule channel of the current
        /// SessionInstance by its contract name. No channel is kept in this class, so the lookup is
        /// repeated for each server call.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictionRule GetChannel() {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictionRule>("IOptRestrictionRule", SessionInstance);
        }
        
        /// <summary>
        /// Returns the proxy's server-side object proxy.
        /// </summary>
        /// <returns>The server-side proxy.</returns>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // IProxy exposes the same channel that the property accessors use.
            return GetChannel();
        }
        
        /// <summary>
        /// Process CreateSubObject notification.
        /// </summary>
        /// <param name="notificationCreate">The notification data object.</param>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
			// All handling is delegated to OnCustomProcessCreateNotification; none of the four
			// reference fields is changed here.
			OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Process DeleteSubObject notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the to be deleted subobject.</param>
        /// <returns>true if the subobject was removed from this object's children</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            // Notification for _fieldOptRestrictionObject
            if ((_fieldOptRestrictionObject != null)) {
                // Reference fields are checked in a fixed order, and the first whose OID matches
                // is cleared before the method returns true. For example, a deleted OID of 42 held
                // by both OptRestrictionTarget and RestrictionTargetExt clears only
                // OptRestrictionTarget.
                if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionObject)).OID == nDeleteSubObjectOid)) {
                    // The named server parent, when present, drops the object from its sub objects
                    // before the field is nulled.
                    if ((ServerParentNamed != null)) {
                        ServerParentNamed.RemoveSubObject(_fieldOptRestrictionObject);
                    }
                    // Set field member to null
                    _fieldOptRestrictionObject = null;
                    // true tells the caller the deleted OID belonged to one of this rule's
                    // references.
                    return true;
                }
            }
            // Notification for _fieldOptRestrictionTarget
            if ((_fieldOptRestrictionTarget != null)) {
                if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionTarget)).OID == nDeleteSubObjectOid)) {
                    if ((ServerParentNamed != null)) {
                        ServerParentNamed.RemoveSubObject(_fieldOptRestrictionTarget);
                    }
                    // Set field member to null
                    _fieldOptRestrictionTarget = null;
                    return true;
                }
            }
            // Notification for _fieldRestrictionTargetExt
            if ((_fieldRestrictionTargetExt != null)) {
                if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionTargetExt)).OID == nDeleteSubObjectOid)) {
                    if ((ServerParentNamed != null)) {
                        ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
                    }
                    // Set field member to null
                    _fieldRestrictionTargetExt = null;
                    return true;
                }
            }
            // Notification for _fieldRestrictionObjectExt
            if ((_fieldRestrictionObjectExt != null)) {
                if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionObjectExt)).OID == nDeleteSubObjectOid)) {
                    if ((ServerParentNamed != null)) {
                        ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
                    }
                    // Set field member to null
                    _fieldRestrictionObjectExt = null;
                    return true;
                }
            }
            // When no reference matches, the custom hook decides the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Process Update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification data object.</param>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Each packet is applied on its own, in the order received. The packet's version goes
            // to the SetVersionAndUpdate helpers together with the property id.
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
				switch (((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                	case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject:
                   		// Reference packets carry the new OID in NewValue, so it is cast to int,
                   		// and SetVersionAndUpdateInterface resolves it into the field passed by
                   		// ref.
                   		SetVersionAndUpdateInterface<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject, version, ref _fieldOptRestrictionObject, ((int)(packet.NewValue)));
                    	break;
                	case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind:
                   		// Value packets are cast straight to the field type, which is the enum for
                   		// ActionBind.
                   		SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind, version, ref _fieldActionBind, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction)(packet.NewValue)));
                    	break;
                	case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget:
                   		SetVersionAndUpdateInterface<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, version, ref _fieldOptRestrictionTarget, ((int)(packet.NewValue)));
                    	break;
                	case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget:
                   		SetVersionAndUpdate<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget, version, ref _fieldSubTarget, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget)(packet.NewValue)));
                    	break;
                	case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef:
                   		// RuleNoRef packets are cast to Int32 before the update.
                   		SetVersionAndUpdate<System.Int32>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef, version, ref _fieldRuleNoRef, ((System.Int32)(packet.NewValue)));
                    	break;
					default:
						// Property ids with no case here, including RestrictionTargetExt and
						// RestrictionObjectExt, go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
                    	break;
				}
            }
        }
        
        /// <summary>
        /// Recursively finds the proxy object with the given OID.
        /// </summary>
        /// <param name="nOid">The OID of the proxy object to lookup.</param>
        /// <returns>The proxy object with the given OID if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // Public entry that only adds logging around InternalFindObject. The result message is
            // written in finally without the debug check, so a search that throws also logs that
            // nothing was found before the exception is rethrown.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObject({0})", new object[] {
                            nOid,
                            OID});
            }
            try {
                child = InternalFindObject(nOid);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
            finally {
                if ((child != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindObject({0}) found object type: {1}", new object[] {
                                nOid,
                                child.GetType().Name,
                                OID});
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindObject({0}) did not find Object", new object[] {
                                nOid,
                                OID});
                }
            }
            return child;
        }
        
        /// <summary>
        /// Recursively finds the proxy object with the given OID.
        ///This method will temporarily load the hierarchy if not
        ///not already loaded (i.e. deep searching). This method will
        ///only load the the instances needed in order to find the
        ///given OID in the hierarchy, but will not occupy more memory.
        /// </summary>
        /// <param name="nOid">The OID of the proxy object to lookup.</param>
        /// <returns>The proxy object with the given OID if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Same wrapper around InternalFindObjectDeep, with the same logging rule for found and
            // not-found messages.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObjectDeep({0})", new object[] {
                            nOid,
                            OID});
            }
            try {
                child = InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
            finally {
                if ((child != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {
                                nOid,
                                child.GetType().Name,
                                OID});
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindObjectDeep({0}) did not find Object", new object[] {
                                nOid,
                                OID});
                }
            }
            return child;
        }
        
        /// <summary>
        /// Recursively gathers all child server objects and stores
        ///them in the given argument list.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">When true only already loaded objects
        ///will be gathered, otherwise objects will be instantiated if not yet loaded.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
        /// <param name="dictServerObjects">An dictionary containing ServerObjects and their corresponding HierarchyLevels.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The argument check comes before any logging, so a null dictionary throws
            // ArgumentNullException with nothing logged.
            if ((dictServerObjects == null)) {
                throw new global::System.ArgumentNullException("dictServerObjects");
            }
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{2}]:GetChildServerObjects({0},{1})", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            OID});
            }
            try {
                // The walk itself, including the level increment, happens in
                // InternalGetChildServerObjects; nHierarchyLevel is passed in as this object's own
                // level.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
            finally {
                // The logged count is the dictionary's total size, including entries the caller
                // added before the call, not just those gathered here.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            OID,
                            dictServerObjects.Count});
            }
        }
        
        /// <summary>
        /// Recursively gathers all child subobjects and stores
        ///them in the given argument list.
        /// </summary>
        /// <param name="childObjects">A list containing all child objects.</param>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Only null-checks and delegates; unlike the other wrappers, it writes no start or
            // result log.
            if ((childObjects == null)) {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively finds the proxy ServerObject with the given ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to lookup.</param>
        /// <returns>The proxy object with the given ServerObjectId (ServerObjectBase) if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Logs around InternalFindServerObject, with the result message written in finally as
            // in FindObject.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindServerObject({0})", new object[] {
                            nServerObjectId,
                            OID});
            }
            try {
                child = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
            finally {
                if ((child != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindServerObject({0}) found object type: {1}", new object[] {
                                nServerObjectId,
                                child.GetType().Name,
                                OID});
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindServerObject({0}) did not find Object", new object[] {
                                nServerObjectId,
                                OID});
                }
            }
            return child;
        }
        
        /// <summary>
        /// Determines whether this object or one of
        ///its child objects is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>
        /// <c>true</c> if this object or one of its child objects is referenced in the hierarchy, <c>false</c> otherwise.
        /// </returns>
        public override bool IsReferencedInHierarchy(int nOid) {
            // Wraps InternalIsReferencedInHierarchy with start and result logging.
            bool doesReference = false;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:IsReferencedInHierarchy({0})", new object[] {
                            nOid,
                            OID});
            }
            try {
                doesReference = InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
            finally {
                // If the search threw, this message logs false, since doesReference still holds
                // its initial value.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {
                            nOid,
                            doesReference,
                            OID});
            }
            return doesReference;
        }
        
        /// <summary>
        /// Undo the last operation.
        /// </summary>
        /// <param name="operation">The operation to undo.</param>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property of the operation is read, and its id selects the field to
            // restore.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            object value = property.Value;
            // Each case logs the current and stored values, then writes the stored value into the
            // field. No server call is made, so only the proxy's copy changes.
            switch (propertyId) {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", ObjectTypeName, "] OID [", OID, "] PropertyId [", propertyId, "] Value ] [", _fieldOptRestrictionObject, "] Orig Value = [", value, "]."}), new object[] { "Undo"});
                    // Remove object from children cache and set parent to null
                    if (((_fieldOptRestrictionObject != null) 
                                && ((object)_fieldOptRestrictionObject != value))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // The current object is saved before the field is overwritten. The current
                    // object has already been detached unless it is the same instance as the
                    // stored one, and a non-null stored object becomes this rule's child again
                    // through SetParent and the sub-object cache.
                    global::System.Object tmpOptRestrictionObject = _fieldOptRestrictionObject;
                    _fieldOptRestrictionObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase)(value));
                    if ((_fieldOptRestrictionObject != null)) {
                        // Set parent and add to children cache
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).SetParent(this, false, true);
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionObject)).AddToServerObjectSubObjectCache(this);
                    }
                    value = tmpOptRestrictionObject;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", ObjectTypeName, "] OID [", OID, "] PropertyId [", propertyId, "] Value ] [", _fieldActionBind, "] Orig Value = [", value, "]."}), new object[] { "Undo"});
                    global::System.Object tmpActionBind = _fieldActionBind;
                    // Value fields are restored by casting the stored object back to their type; a
                    // stored value of another type throws InvalidCastException.
                    _fieldActionBind = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction)(value));
                    value = tmpActionBind;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", ObjectTypeName, "] OID [", OID, "] PropertyId [", propertyId, "] Value ] [", _fieldOptRestrictionTarget, "] Orig Value = [", value, "]."}), new object[] { "Undo"});
                    // Remove object from children cache and set parent to null
                    if (((_fieldOptRestrictionTarget != null) 
                                && ((object)_fieldOptRestrictionTarget != value))) {
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    global::System.Object tmpOptRestrictionTarget = _fieldOptRestrictionTarget;
                    // The target is restored with the same detach, assign and reattach order as
                    // the restriction object.
                    _fieldOptRestrictionTarget = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase)(value));
                    if ((_fieldOptRestrictionTarget != null)) {
                        // Set parent and add to children cache
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).SetParent(this, false, true);
                        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(_fieldOptRestrictionTarget)).AddToServerObjectSubObjectCache(this);
                    }
                    value = tmpOptRestrictionTarget;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", ObjectTypeName, "] OID [", OID, "] PropertyId [", propertyId, "] Value ] [", _fieldSubTarget, "] Orig Value = [", value, "]."}), new object[] { "Undo"});
                    global::System.Object tmpSubTarget = _fieldSubTarget;
                    _fieldSubTarget = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget)(value));
                    value = tmpSubTarget;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", ObjectTypeName, "] OID [", OID, "] PropertyId [", propertyId, "] Value ] [", _fieldRuleNoRef, "] Orig Value = [", value, "]."}), new object[] { "Undo"});
                    global::System.Object tmpRuleNoRef = _fieldRuleNoRef;
                    // The stored RuleNoRef is unboxed to int.
                    _fieldRuleNoRef = ((int)(value));
                    value = tmpRuleNoRef;
                    break;
				default:
					// Property ids without a case here, such as the two Ext references, go to
					// OnCustomUndo.
					value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        
        /// <summary>
        /// Recursively finds the proxy object with the given OID.
        /// </summary>
        /// <param name="nOid">The OID of the proxy object to lookup.</param>
        /// <returns>The proxy object with the given OID if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Depth-first search: this object first, then each non-null reference in the order
            // OptRestrictionObject, OptRestrictionTarget, RestrictionTargetExt,
            // RestrictionObjectExt, and finally the OnInternalFindObject hook. The first match
            // wins.
            try {
                if ((OID == nOid)) {
                    return this;
                }
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
                if ((_fieldOptRestrictionObject != null)) {
                    // Each reference is searched recursively before its own OID is compared, so a
                    // match inside its subtree is returned first.
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalFindObject(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    // The direct OID comparison catches a reference whose own search returned
                    // null.
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionObject)).OID == nOid)) {
                        return _fieldOptRestrictionObject;
                    }
                }
                if ((_fieldOptRestrictionTarget != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalFindObject(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionTarget)).OID == nOid)) {
                        return _fieldOptRestrictionTarget;
                    }
                }
                if ((_fieldRestrictionTargetExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalFindObject(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionTargetExt)).OID == nOid)) {
                        return _fieldRestrictionTargetExt;
                    }
                }
                if ((_fieldRestrictionObjectExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalFindObject(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionObjectExt)).OID == nOid)) {
                        return _fieldRestrictionObjectExt;
                    }
                }
                // Reached only when neither this object nor any reference matched.
                child = OnInternalFindObject(nOid);
                return child;
            }
            catch (global::System.Exception e) {
                // Errors are logged here and rethrown, and the public wrapper logs them again.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively finds the proxy object with the given OID.
        ///This method will temporarily load the hierarchy if not
        ///not already loaded (i.e. deep searching). This method will
        ///only load the the instances needed in order to find the
        ///given OID in the hierarchy, but will not occupy more memory.
        /// </summary>
        /// <param name="nOid">The OID of the proxy object to lookup.</param>
        /// <returns>The proxy object with the given OID if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Same order and rules as InternalFindObject, but each reference is asked through
            // InternalFindObjectDeep.
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
                if ((OID == nOid)) {
                    return this;
                }
                if ((_fieldOptRestrictionObject != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalFindObjectDeep(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionObject)).OID == nOid)) {
                        return _fieldOptRestrictionObject;
                    }
                }
                if ((_fieldOptRestrictionTarget != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalFindObjectDeep(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionTarget)).OID == nOid)) {
                        return _fieldOptRestrictionTarget;
                    }
                }
                if ((_fieldRestrictionTargetExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalFindObjectDeep(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionTargetExt)).OID == nOid)) {
                        return _fieldRestrictionTargetExt;
                    }
                }
                if ((_fieldRestrictionObjectExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalFindObjectDeep(nOid);
                    if ((child != null)) {
                        return child;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionObjectExt)).OID == nOid)) {
                        return _fieldRestrictionObjectExt;
                    }
                }
                child = OnInternalFindObjectDeep(nOid);
                return child;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively finds the proxy ServerObject with the given ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to lookup.</param>
        /// <returns>The proxy object with the given ServerObjectId (ServerObjectBase) if found, otherwise null.</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // There is no self check: the search looks only into the four references and then the
            // OnInternalFindServerObject hook, returning the first non-null result.
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject child = null;
                if ((_fieldOptRestrictionObject != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalFindServerObject(nServerObjectId);
                    if ((child != null)) {
                        return child;
                    }
                }
                if ((_fieldOptRestrictionTarget != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalFindServerObject(nServerObjectId);
                    if ((child != null)) {
                        return child;
                    }
                }
                if ((_fieldRestrictionTargetExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalFindServerObject(nServerObjectId);
                    if ((child != null)) {
                        return child;
                    }
                }
                if ((_fieldRestrictionObjectExt != null)) {
                    child = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalFindServerObject(nServerObjectId);
                    if ((child != null)) {
                        return child;
                    }
                }
                child = OnInternalFindServerObject(nServerObjectId);
                return child;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively gathers all child server objects and stores
        ///them in the given argument list.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">When true only already loaded objects
        ///will be gathered, otherwise objects will be instantiated if not yet loaded.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
        /// <param name="dictServerObjects">An dictionary containing ServerObjects and their corresponding HierarchyLevels.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised once before the references are visited, so all four see the
                // same child level. A call with 2 passes 3 to each of them and to the hook.
                nHierarchyLevel++;
                // Resource objects are skipped, so their server objects are not gathered through
                // this rule.
                if (((_fieldOptRestrictionObject != null) 
                            && (_fieldOptRestrictionObject.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldOptRestrictionTarget != null) 
                            && (_fieldOptRestrictionTarget.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldRestrictionTargetExt != null) 
                            && (_fieldRestrictionTargetExt.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldRestrictionObjectExt != null) 
                            && (_fieldRestrictionObjectExt.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively gathers all child subobjects and stores
        ///them in the given argument list.
        /// </summary>
        /// <param name="childObjects">A list containing all child objects.</param>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This rule is added before its children, so the list comes out in pre-order.
                // References that are resource or named objects are not descended into.
                childObjects.Add(this);
                if (((_fieldOptRestrictionObject != null) 
                            && ((_fieldOptRestrictionObject.IsResourceObject == false) 
                            && (_fieldOptRestrictionObject.IsNamedObject == false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldOptRestrictionTarget != null) 
                            && ((_fieldOptRestrictionTarget.IsResourceObject == false) 
                            && (_fieldOptRestrictionTarget.IsNamedObject == false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldRestrictionTargetExt != null) 
                            && ((_fieldRestrictionTargetExt.IsResourceObject == false) 
                            && (_fieldRestrictionTargetExt.IsNamedObject == false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldRestrictionObjectExt != null) 
                            && ((_fieldRestrictionObjectExt.IsResourceObject == false) 
                            && (_fieldRestrictionObjectExt.IsNamedObject == false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Determines whether this object or one of
        ///its child objects is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>
        /// <c>true</c> if this object or one of its child objects is referenced in the hierarchy, <c>false</c> otherwise.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // Returns true as soon as this OID, any reference's subtree or any reference's own
                // OID matches; otherwise the hook decides.
                if ((OID == nOid)) {
                    return true;
                }
                if ((_fieldOptRestrictionObject != null)) {
                    // A reference's subtree is checked before the reference's own OID, mirroring
                    // the find methods.
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionObject)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionObject)).OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldOptRestrictionTarget != null)) {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldOptRestrictionTarget)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldOptRestrictionTarget)).OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldRestrictionTargetExt != null)) {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionTargetExt)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionTargetExt)).OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldRestrictionObjectExt != null)) {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldRestrictionObjectExt)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldRestrictionObjectExt)).OID == nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[0]);
                throw;
            }
        }
    }
}
