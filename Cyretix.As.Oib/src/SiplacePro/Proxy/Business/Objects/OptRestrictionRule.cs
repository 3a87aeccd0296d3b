/*
 * Keeps a client-side proxy for one restriction rule that lives on a remote service, with cached
 * copies of its action, sub target, rule number and four object or target references. Each write
 * follows one pattern: open a TransactionScope, take the instance lock, call the service channel
 * with retries on communication and socket errors, record the old value with RollbackManager, then
 * update the cached field. Status, row, conflict, type and lookup values have no backing field and
 * are fetched from the service on each read. LoadData maps a data-contract snapshot into the
 * fields and resolves references to shared proxy instances, and OnLoadDataComplete corrects the
 * object-side references last. Update and delete notifications and IUndo.Undo change the cached
 * fields directly, and the Find and GetChild methods walk the four references recursively.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects { 
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    #region Model Hints
    // [VLC:Implements=IO:#31;IF:ClassInterface;SkipEnums=No]
    // [Summary="Class for the business objects of yype OptRestrictionRule"]
    // [subsystem="Connectivity Proxy - Business Context"]
    // [DevelopmentVersion="SiplacePro X5"]
    // [Version="1.60"]
    // [Status="Draft; Incomplete; Reviewed; Approved"]
    // [SubSystem="SPI Object Proxy (SOP) Layer"]
    // [Reference="Architecture Specification SPI Object Proxy - PSD 03m v1_37.doc"]
    // [Reviewer="*"]
    // [CreationDate="10/31/2006 9:43:08 PM"]
    
    #endregion

    [Serializable()]
    public sealed class OptRestrictionRule : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
    {
        // +++
        // Fields
        // +++
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase _fieldOptRestrictionObject;
        // [DefaultValue=""]
        // [Description="Action bind"]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction _fieldActionBind = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction.Bind;
        /// <summary>
        /// Cached target reference. LoadData fills it with a Station, StationType or Line proxy,
        /// chosen by the contract's ObjectType_Int. Update notifications replace it through
        /// SetVersionAndUpdateInterface. OnLoadDataComplete does not touch it, so after a load it
        /// keeps what the type mapping produced.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase _fieldOptRestrictionTarget;
        // [DefaultValue=""]
        // [Description="Specifies the sub target of this restriction."]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget _fieldSubTarget = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget.All;
        // [DefaultValue=""]
        // [Description="Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0."]
        private int _fieldRuleNoRef;
        /// <summary>
        /// Second target reference, loaded with the same three-type mapping as
        /// _fieldOptRestrictionTarget. ProcessUpdateNotification has no case for it and IUndo.Undo
        /// has none either, so apart from LoadData and its own setter, only a delete notification
        /// or the custom hooks can change it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase _fieldRestrictionTargetExt;
        /// <summary>
        /// Second object-side reference. LoadData first maps it from the embedded contract object,
        /// then OnLoadDataComplete replaces it with a session lookup by
        /// RestrictionObjectExtRef_Long, so the Ref value decides the final state.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase _fieldRestrictionObjectExt;

        
        // +++
        // Constructors
        // +++
        #region Constructors and Destructors

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictionRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objOptRestrictionObject, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction? objActionBind, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objOptRestrictionTarget, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget? objSubTarget, int? nRuleNoRef, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objRestrictionTargetExt, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objRestrictionObjectExt)
       {
            // The text passed to DoLog is a fixed string literal. The argument expressions written
            // inside it are never evaluated, so a null reference or a null nullable enum cannot
            // make this logging throw.
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject.OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRestrictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRestrictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObjectExt.OID)");
            }
            // The scope wraps the whole create, retries included. It is committed below only when
            // no exception escapes. A rethrown exception leaves through the using block without
            // Commit.
            using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
            {
                // The counter is local to this construction. ForceCheckAlive and
                // HandleCommunicationError both receive it by ref, so probes and failed calls draw
                // on one shared budget of MaxNumberOfRetryAttempts.
                int nTryCount = 0;
                // LockObject serializes this create with every other channel call on the same
                // instance. LoadData takes the same lock again from inside, which works because C#
                // lock statements are re-entrant on the same thread.
                lock( LockObject )
                { 
                    // The retry rule, repeated in every server-touching member of this class:
                    // nTryCount only advances inside the ReliableChannelHelper calls, which take
                    // it by ref, and the success path leaves through the break. If the count
                    // reaches MaxNumberOfRetryAttempts with no successful call, the loop ends
                    // without an exception from this code and execution goes on after the lock.
                    // Any other exception type is logged and rethrown on the first occurrence
                    // without a retry.
                    while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        // One pass of the loop is one attempt. The try covers both the probe
                        // branch and the real create, so an error from either one is sorted by the
                        // three catch blocks below.
                        try
                        {
                            // A dead service is only probed when the session is not initializing.
                            // While the session initializes, calls go straight to the channel even
                            // if IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // After a probe the loop comes round again without creating
                                // anything. The create runs on a later pass only once
                                // IsServiceAlive or IsInitializing is true.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else
                            {
                               // Create Data Contract Object here
                               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule dcOptRestrictionRule = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule();
                               // Each argument is optional. A null argument leaves the matching
                               // data-contract member at its default, so the server chooses the
                               // initial value for it. Only the OID of a referenced object is
                               // sent, never its other state.
                               if (objOptRestrictionObject != null)
                                {
                                   // Unlike the target references below, the object reference uses
                                   // the contract type IRestrictionObjectBase directly,
                                   // instantiated with only OID_Long set.
                                   dcOptRestrictionRule.OptRestrictionObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID_Long = objOptRestrictionObject.OID_Long };
                                }
                               // Enum values cross the service boundary as their integer value.
                               // For example, an OptRestrictionRuleAction whose underlying value
                               // is 1 is sent as ActionBind_Int = 1.
                               if (objActionBind != null)
                                {
                                   // The cast takes the nullable's Value. It sits inside the null
                                   // check, so it cannot throw InvalidOperationException.
                                   dcOptRestrictionRule.ActionBind_Int = (int)objActionBind;
                                }
                               if (objOptRestrictionTarget != null)
                                {
                                   // The target reference is sent as a plain ObjectBase that
                                   // carries only the OID, cast to the contract interface. The
                                   // server has to resolve the concrete type (station, station
                                   // type or line) from that OID.
                                   dcOptRestrictionRule.OptRestrictionTarget = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objOptRestrictionTarget.OID_Long };
                                }
                               // SubTarget uses the same integer encoding as ActionBind. When it
                               // is null, SubTarget_Int keeps the default of the new contract
                               // object.
                               if (objSubTarget != null)
                                {
                                   dcOptRestrictionRule.SubTarget_Int = (int)objSubTarget;
                                }
                               // Zero is a real value here. It is sent whenever nRuleNoRef has a
                               // value, so passing 0 differs from passing null.
                               if (nRuleNoRef != null)
                                {
                                   dcOptRestrictionRule.RuleNoRef = nRuleNoRef.Value;
                                }
                               // The Ext target is encoded exactly like OptRestrictionTarget, as
                               // an ObjectBase that carries only the OID, cast to the contract
                               // target interface.
                               if (objRestrictionTargetExt != null)
                                {
                                   dcOptRestrictionRule.RestrictionTargetExt = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objRestrictionTargetExt.OID_Long };
                                }
                               // The Ext object reference is encoded like OptRestrictionObject,
                               // with only its long OID.
                               if (objRestrictionObjectExt != null)
                                {
                                   dcOptRestrictionRule.RestrictionObjectExt = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID_Long = objRestrictionObjectExt.OID_Long };
                                }

                                // The server creates the object and returns its full data.
                                // LoadData then sets the OID, registers the object in the cache
                                // and fills the fields from that reply, not from the arguments.
                                LoadData(GetChannel().CreateWithInitialData(dcOptRestrictionRule));
                                // [Creation /]

                                SessionInstance.IsServiceAlive = true;
                                // The break leaves only the while loop. Execution goes on to the
                                // end of the lock block and then to Commit.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            // A communication failure is handed to the helper together with the
                            // session, and the helper can change the session state and nTryCount.
                            // The loop then checks its condition again. On a retry,
                            // dcOptRestrictionRule is built afresh from the same arguments before
                            // it is sent.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // SocketException is caught separately because it does not derive from
                            // System.ServiceModel.CommunicationException. It gets the same retry
                            // treatment.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception, including one thrown from LoadData while the
                            // reply is applied, is logged with the constructor signature and not
                            // retried.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,ProxyBizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // A bare throw keeps the original stack trace. Leaving here releases
                            // the lock and disposes the TransactionScope without calling Commit.
                            throw;
                        }
                    }
                }
                // Commit runs even when the retry loop ran out without a successful create. In
                // that case the object has no server data loaded.
                trxSgsGen.Commit();
            }
        }

        /// <summary>
        /// This overload binds the rule to an explicit session through the base constructor. The
        /// single-adapter overload above relies on a default session instead.
        /// </summary>
        public OptRestrictionRule(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objOptRestrictionObject, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction? objActionBind, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objOptRestrictionTarget, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget? objSubTarget, int? nRuleNoRef, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase objRestrictionTargetExt, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase objRestrictionObjectExt, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
       {
            // Apart from base(session), this overload matches the obsolete one step for step: the
            // same logging, argument encoding, retry loop and commit. SessionInstance is already
            // the given session when this body runs.
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule(objOptRestrictionObject==null?0:objOptRestrictionObject.OID,(DataContractBizTypes.OptRestrictionRuleAction)(int)objActionBind,objOptRestrictionTarget==null?0:objOptRestrictionTarget.OID,(DataContractBizTypes.OptRestrictionRuleSubTarget)(int)objSubTarget,nRuleNoRef,objRestrictionTargetExt==null?0:objRestrictionTargetExt.OID,objRestrictionObjectExt==null?0:objRestrictionObjectExt.OID)");
            }
            // The transaction, the lock owner and the retry limit below all belong to the session
            // passed in, not to a default one.
            using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
            {
                int nTryCount = 0;
                lock( LockObject )
                { 
                    // MaxNumberOfRetryAttempts is read again on each pass. If it is zero or
                    // negative, the loop body never runs, no create happens, and Commit still
                    // follows.
                    while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // For example, with IsServiceAlive false and IsInitializing true, the
                            // create is sent at once without a probe. With both false, this pass
                            // only probes.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else
                            {
                               // Create Data Contract Object here
                               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule dcOptRestrictionRule = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule();
                               if (objOptRestrictionObject != null)
                                {
                                   dcOptRestrictionRule.OptRestrictionObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID_Long = objOptRestrictionObject.OID_Long };
                                }
                               if (objActionBind != null)
                                {
                                   dcOptRestrictionRule.ActionBind_Int = (int)objActionBind;
                                }
                               if (objOptRestrictionTarget != null)
                                {
                                   dcOptRestrictionRule.OptRestrictionTarget = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objOptRestrictionTarget.OID_Long };
                                }
                               if (objSubTarget != null)
                                {
                                   dcOptRestrictionRule.SubTarget_Int = (int)objSubTarget;
                                }
                               if (nRuleNoRef != null)
                                {
                                   dcOptRestrictionRule.RuleNoRef = nRuleNoRef.Value;
                                }
                               if (objRestrictionTargetExt != null)
                                {
                                   dcOptRestrictionRule.RestrictionTargetExt = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase) new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objRestrictionTargetExt.OID_Long };
                                }
                               if (objRestrictionObjectExt != null)
                                {
                                   dcOptRestrictionRule.RestrictionObjectExt = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase() { OID_Long = objRestrictionObjectExt.OID_Long };
                                }

                                // The server assigns the OID here. A negative temporary OID in the
                                // reply is mapped through SessionInstance.MapOids inside LoadData.
                                LoadData(GetChannel().CreateWithInitialData(dcOptRestrictionRule));
                                // [Creation /]

                                SessionInstance.IsServiceAlive = true;
                                // Success leaves the loop here. Failures instead stay in the loop
                                // until the counter reaches the limit or a non-communication
                                // exception propagates.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            // nTryCount belongs to this constructor call only, so retries here do
                            // not use up the budget of any other operation on the same object.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // The logged signature includes the session parameter, so log entries
                            // show which of the two overloads failed.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyBizi.IRestrictionObjectBase objOptRestrictionObject,ProxyBizTypes.OptRestrictionRuleAction? objActionBind,ProxyBizi.IRestrictionTargetBase objOptRestrictionTarget,ProxyBizTypes.OptRestrictionRuleSubTarget? objSubTarget,int? nRuleNoRef,ProxyBizi.IRestrictionTargetBase objRestrictionTargetExt,ProxyBizi.IRestrictionObjectBase objRestrictionObjectExt, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                trxSgsGen.Commit();
            }
        }
        #endregion Constructors and Destructors
        
        // +++
        // Properties
        // +++

        [Documentation("An object the restriction rule is defined for (IComponentShape, IComponent or IFeederType).")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase OptRestrictionObject
        {
            // Returns the cached reference without a service call. It shows whichever ran last:
            // the setter, LoadData, OnLoadDataComplete, an update notification or an undo.
            get
            {
                return _fieldOptRestrictionObject;
            }
            set
            {
                // The setter returns early only when the current value is non-null and equal to
                // the new one. Assigning null while the field is already null still calls the
                // server and records an undo entry.
                if (_fieldOptRestrictionObject != null &&
                    _fieldOptRestrictionObject.Equals(value) == true)
                {
                    return;
                }

                // The session check runs before the transaction is opened. An object from another
                // session therefore fails without any server call.
                ValidateObjectSessionInstances(value);

                // The scope is opened before the lock is taken, and Commit runs after the lock is
                // released. A throw from inside the lock therefore ends the scope without Commit.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_OptRestrictionObject" /]
                                    if (_fieldOptRestrictionObject != null && _fieldOptRestrictionObject != value)
                                    {
                                        ((ObjectBase)_fieldOptRestrictionObject).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    // A non-null value is linked as a sub-object of this rule only
                                    // after the field points to it, because SetParent and
                                    // AddToServerObjectSubObjectCache are called on the field
                                    // rather than on value.
                                    if (value != null)
                                    {
                                        // The order matters. The server is updated first, then the
                                        // old value is recorded for rollback, then the field
                                        // changes. If the server call throws, neither the rollback
                                        // entry nor the field changes.
                                        GetChannel().set_OptRestrictionObject_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // The rollback entry holds the value before the change.
                                        // IUndo.Undo later restores that value under the same
                                        // PropertyId.
                                        RollbackManager.Set(_fieldOptRestrictionObject, PropertyId.OptRestrictionRule_OptRestrictionObject, this);
                                        // The two calls below cast the new reference to
                                        // ObjectBase. A value must therefore derive from
                                        // ObjectBase, or an InvalidCastException is raised after
                                        // the service and rollback steps have already run.
                                        _fieldOptRestrictionObject = value;
                                        ((ObjectBase)_fieldOptRestrictionObject).SetParent(this, false, true);
                                        ((ObjectBase)_fieldOptRestrictionObject).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Null is sent to clear the reference on the server. A
                                        // cleared target means the line as a whole, as the target
                                        // documentation states.
                                        GetChannel().set_OptRestrictionObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        // A clear records a rollback entry as well, so undoing it
                                        // restores the earlier object and re-links it as a
                                        // sub-object.
                                        RollbackManager.Set(_fieldOptRestrictionObject, PropertyId.OptRestrictionRule_OptRestrictionObject, this);
                                        // Clearing does not detach any object here. The detach
                                        // step above has already run for a non-null old value that
                                        // differs from null.
                                        _fieldOptRestrictionObject = null;
                                    }
                                    // Only a successful call sets the alive flag. Failed attempts
                                    // leave the flag to the error handler.
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log text names the property but not the value being
                                // assigned.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase OptRestrictionObject: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit also runs when the retries ran out without a successful call. The
                    // field then keeps its old value.
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// The DefaultValue attribute matches the field initializer, so a property grid shows Bind
        /// as the unmodified state. It has no effect on what the service stores.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction.Bind)]
        [Documentation("Action bind")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction ActionBind
        {
            // Returns the cached enum. The value is not read from the service here.
            get
            {
                return _fieldActionBind;
            }
            set
            {
                // Enum and int setters compare by value and skip both the server call and the undo
                // entry when nothing changes.
                if (_fieldActionBind.Equals(value) == true)
                {
                    return;
                }

                // No session check is made before the transaction opens, because an enum value
                // carries no session of its own.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // While the probe branch runs, the new value is neither sent
                                    // nor stored. The field changes only on a later pass that
                                    // reaches the channel call.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_ActionBind" /]
                                    GetChannel().set_ActionBind_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    // The old enum value is boxed into the rollback entry. Undo
                                    // casts it back to OptRestrictionRuleAction.
                                    RollbackManager.Set(_fieldActionBind, PropertyId.OptRestrictionRule_ActionBind, this);
                                    // The field changes only after the channel call and the
                                    // rollback entry have both succeeded. A later undo swaps it
                                    // back locally without calling the service.
                                    _fieldActionBind = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // If the retries run out, the setter returns normally and the
                                // getter still reports the old action.
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleAction ActionBind: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached both after a successful write and after the retries run
                    // out. It is skipped only when an exception propagates.
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// The documentation allows a station, a station type or no target. LoadData maps exactly
        /// Station, StationType and Line from contract data.
        /// </summary>
        [Documentation("Assign a reference - The restriction rule for an object is bound/excluded to/from this specified Target. (IStation, IStationType or empty which means implicitly Line).")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase OptRestrictionTarget
        {
            // Returns the cached target without a service call. A null here is the cleared state
            // that the setter sends as null.
            get
            {
                return _fieldOptRestrictionTarget;
            }
            set
            {
                // Same rule as OptRestrictionObject: a null-to-null assignment is not
                // short-circuited.
                if (_fieldOptRestrictionTarget != null &&
                    _fieldOptRestrictionTarget.Equals(value) == true)
                {
                    return;
                }

                // The check runs for null values too. ValidateObjectSessionInstances is called on
                // every assignment that gets past the equality test.
                ValidateObjectSessionInstances(value);

                // The rest of this setter follows the OptRestrictionObject pattern: detach the old
                // value, call the service, record the rollback entry, assign the field and link
                // the new value.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_OptRestrictionTarget" /]
                                    if (_fieldOptRestrictionTarget != null && _fieldOptRestrictionTarget != value)
                                    {
                                        ((ObjectBase)_fieldOptRestrictionTarget).RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // Station, station type and line targets are all sent as
                                        // their long OID. The server distinguishes them.
                                        GetChannel().set_OptRestrictionTarget_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // The rollback entry is written only after the service
                                        // accepted the new OID, so a failed call leaves no entry
                                        // to undo.
                                        RollbackManager.Set(_fieldOptRestrictionTarget, PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
                                        // The old target was detached before the service call, and
                                        // the new one is attached only after this assignment.
                                        _fieldOptRestrictionTarget = value;
                                        ((ObjectBase)_fieldOptRestrictionTarget).SetParent(this, false, true);
                                        ((ObjectBase)_fieldOptRestrictionTarget).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends null rather than an OID of 0.
                                        GetChannel().set_OptRestrictionTarget_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldOptRestrictionTarget, PropertyId.OptRestrictionRule_OptRestrictionTarget, this);
                                        // The old target was already detached above when it was
                                        // non-null, so nothing more is done with it here.
                                        _fieldOptRestrictionTarget = null;
                                    }
                                    // Marks the service reachable after a successful write, as
                                    // every success branch in this class does.
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase OptRestrictionTarget: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// The default shown to property grids is All, matching the field initializer.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget.All)]
        [Documentation("Specifies the sub target of this restriction.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget SubTarget
        {
            // Returns the cached sub target. SubTargetExt writes go to the service and do not
            // update this field.
            get
            {
                return _fieldSubTarget;
            }
            set
            {
                // For example, setting All when the field already holds All returns here without
                // opening a transaction.
                if (_fieldSubTarget.Equals(value) == true)
                {
                    return;
                }

                // The transaction wraps only this one property write. Each property assignment
                // makes its own scope.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_SubTarget" /]
                                    GetChannel().set_SubTarget_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    // The rollback entry records the previous SubTarget before the
                                    // field is overwritten.
                                    RollbackManager.Set(_fieldSubTarget, PropertyId.OptRestrictionRule_SubTarget, this);
                                    // The field is updated after the rollback entry records the
                                    // previous sub target.
                                    _fieldSubTarget = value;
                                    // Only a successful write reaches this flag update.
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleSubTarget SubTarget: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// Model(false) and no backing field: the service owns this value and the proxy only relays
        /// reads and writes.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined)]
        [Documentation("Internally used by IntegrityCheck to provide error information to the Desk.  Indicates the status of the Restriction item (i.e., is it valid and does it conflict with any other items within the same Restriction object)")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus Status
        {
            get
            {
                // Status is not cached locally. Every read is a server round trip under the lock,
                // and if all retries fail the result stays Undefined.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus retVal = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined;
                // [Extra]
                int nTryCount = 0;
                // Unlike StatusExt and the other computed getters below, this getter does not test
                // SessionInstance for null before locking.
                lock( LockObject )
                { 
                    while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else
                            {
                                // The integer from the service is cast straight to the enum. A
                                // number that no member defines is returned as it is.
                                retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus)GetChannel().get_Status_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                // The getter leaves the loop with the value that was read. Failed
                                // attempts fall through to return Undefined.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
            // Status writes go straight to the server. There is no equality short-circuit, no
            // local field and no rollback entry, so an undo operation never restores this value.
            set
            {
                // Each assignment opens its own transaction, even when the same status is written
                // twice in a row.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [SgsGen:WriteBacklogOverview]
                                    GetChannel().set_Status_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);
                                    // No local field or rollback entry changes. The next Status
                                    // read fetches the value from the service again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus Status: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// The default of 0 matches the uninitialized field. A rule loaded with RuleNoRef 0
        /// therefore shows as unmodified.
        /// </summary>
        [System.ComponentModel.DefaultValue((int)0)]
        [Documentation("Internally used by IntegrityCheck to provide error information to the Desk. In case of a conflict the rule that is in conflict with this rule is stored here.  Contains the row number (in the Restriction object's grid control) with which a Restriction item is in conflict.Default: 0.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int RuleNoRef
        {
            // Returns the cached number without a service call.
            get
            {
                return _fieldRuleNoRef;
            }
            set
            {
                // RuleNoRef is compared by value. Writing the value it already holds, such as 0
                // over 0, is a no-op.
                if (_fieldRuleNoRef.Equals(value) == true)
                {
                    return;
                }

                // The transaction and lock pattern matches the enum setters, since RuleNoRef has
                // no reference to link or detach.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_RuleNoRef" /]
                                    GetChannel().set_RuleNoRef_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous number is boxed into the rollback entry. For
                                    // example, setting 5 over 3 records 3, and Undo writes 3 back
                                    // into the field.
                                    RollbackManager.Set(_fieldRuleNoRef, PropertyId.OptRestrictionRule_RuleNoRef, this);
                                    // The assignment comes after the rollback entry, so the entry
                                    // never holds the new value.
                                    _fieldRuleNoRef = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:int RuleNoRef: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// Read-only counterpart of Status: there is no setter, so code bound to this property
        /// cannot write the status.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined)]
        [Documentation("Property to get the Status as a get only property for use in GUI")]
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus StatusExt
        {
            // Each read is a separate service round trip under the lock. Two reads in a row can
            // return different values if the service changes in between.
            get
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus retVal = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus.Undefined;
                // [Extra]
                int nTryCount = 0;
                // Unlike the Status getter, this one tolerates a missing session and then returns
                // Undefined without a server call.
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        // The loop is entered only when a session exists. With no session, retVal
                        // keeps its initial Undefined.
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The value comes from the server on every read. It is never
                                    // stored in _fieldSubTarget or any other field.
                                    retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleStatus)GetChannel().get_StatusExt_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // The alive flag is set only after the cast value has been
                                    // taken from a successful call.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizTypes.OptRestrictionRuleStatus StatusExt: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
        }


        
        /// <summary>
        /// Model(false): the value is derived on the service side, and no member of this class
        /// writes it.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType RestrictionObjectType
        {
            // Each read makes a new service call under the lock and stores nothing.
            get
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType retVal = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null;
                // [Extra]
                int nTryCount = 0;
                // Without a session, or if all retries fail, the result is ObjectServerType.Null.
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The type is computed by the server from the stored
                                    // reference. It can differ from the type of the locally cached
                                    // _fieldOptRestrictionObject until a reload or an update
                                    // notification arrives.
                                    retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)GetChannel().get_RestrictionObjectType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // Success breaks out of the loop. Failures leave retVal at
                                    // Null.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionObjectType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
        }


        
        /// <summary>
        /// The target-side counterpart of RestrictionObjectType. The local
        /// _fieldOptRestrictionTarget is not consulted. The type comes from the service.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType RestrictionTargetType
        {
            // Like the object-side getter, this returns ObjectServerType.Null when there is no
            // session or no successful call.
            get
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType retVal = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null;
                // [Extra]
                int nTryCount = 0;
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The integer reply is cast to ObjectServerType without any
                                    // range check.
                                    retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)GetChannel().get_RestrictionTargetType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:Proxy.Types.ObjectServerType RestrictionTargetType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
        }


        
        /// <summary>
        /// Model(false): the row number is not part of the modelled state, and nothing in this
        /// class caches or writes it.
        /// </summary>
        [Model(false)]
        public int RowNumber
        {
            // Each read is a new service call, so the value reflects the service at the moment of
            // the read.
            get
            {
                // Zero is returned both when there is no session and when retries run out, so a 0
                // here does not prove the server reported row 0.
                int retVal = 0;
                // [Extra]
                int nTryCount = 0;
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The service's integer is returned as it is, without any
                                    // offset.
                                    retVal = GetChannel().get_RowNumber_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:int RowNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
        }


        
        /// <summary>
        /// A string value supplied by the service. The proxy passes it through without parsing it.
        /// </summary>
        [Model(false)]
        public string ConflictNumber
        {
            get
            {
                // Null means no session or no successful call. It does not necessarily mean there
                // is no conflict.
                string retVal = null;
                // [Extra]
                int nTryCount = 0;
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // Whatever string the service returns, including an empty one,
                                    // is passed to the caller unchanged.
                                    retVal = GetChannel().get_ConflictNumber_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string ConflictNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
        }


        
        /// <summary>
        /// The GUI editor fills its choices from the SubTargetList property named in the Lookup
        /// attribute.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("SubTargetList")]
        [Model(false)]
        public string SubTargetExt
        {
            // Reads the service's text form of the sub target on each access. It does not use the
            // cached _fieldSubTarget.
            get
            {
                // The null fallback covers a missing session and retries that run out.
                string retVal = null;
                // [Extra]
                int nTryCount = 0;
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The text returned here is not checked against SubTargetList.
                                    retVal = GetChannel().get_SubTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                return retVal;
            }
            // The string goes to the server unchanged. No local field or undo entry is touched,
            // and the server decides how the text maps to a SubTarget. Reading SubTarget
            // afterwards returns the local cached value until an update notification or a reload
            // changes it.
            set
            {
                // There is no equality check, so each assignment, even of the current text, opens
                // a transaction and calls the service.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [SgsGen:WriteBacklogOverview]
                                    GetChannel().set_SubTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Only the alive flag changes locally. _fieldSubTarget and the
                                    // rollback manager are not touched.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string SubTargetExt: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// Model(false): the lookup source named by SubTargetExt's Lookup attribute. It holds no
        /// cached state.
        /// </summary>
        [Model(false)]
        public string[] SubTargetList
        {
            // Each read makes one service call. The result is copied into a new array before it is
            // returned.
            get
            {
                // retVal is still null at the check below, so the copy always runs whenever the
                // server returned an array.
                string[] retVal = null;
                // returnArray stays null unless a call succeeds, and only then does the copy below
                // run.
                string[] returnArray = null;
                // [Extra]
                int nTryCount = 0;
                if (SessionInstance != null)
                { 
                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // The array is kept as the service returned it. The copy
                                    // happens after the lock is released.
                                    returnArray = GetChannel().get_SubTargetList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:string [] SubTargetList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // [/Extra]
                if (returnArray != null && retVal == null)
                {
                    // Copying yields an array separate from the one the channel returned, with the
                    // same order and any null entries kept.
                    List<string> returnList = new List<string>();
                    foreach (string item in returnArray)
                    {
                       // The string cast is an identity conversion, since the elements are already
                       // strings.
                       returnList.Add((string) item);
                    }
                    retVal = returnList.ToArray();
                }
                // With no session or after failed retries this returns null. An empty service
                // array yields an empty array.
                return retVal;
            }
        }



        /// <summary>
        /// The documentation mentions SubTarget, but this setter does not touch _fieldSubTarget.
        /// Any sub-target effect shows locally only after a reload or a SubTarget update
        /// notification.
        /// </summary>
        [Documentation("Assign the Restriction Target extended property. Handles the SubTarget as well")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase RestrictionTargetExt
        {
            // Returns the cached Ext target without a service call.
            get
            {
                return _fieldRestrictionTargetExt;
            }
            set
            {
                // Same short-circuit rule as the other reference setters: only a non-null equal
                // value returns early.
                if (_fieldRestrictionTargetExt != null &&
                    _fieldRestrictionTargetExt.Equals(value) == true)
                {
                    return;
                }

                // As with the other reference setters, the session check runs before any
                // transaction or service call.
                ValidateObjectSessionInstances(value);

                // Unlike OptRestrictionTarget, this setter has no detach step for the previous
                // value before the service call.
                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_RestrictionTargetExt" /]
                                    if (value != null)
                                    {
                                        // The service call comes first, so if it fails neither the
                                        // rollback entry nor the field changes.
                                        GetChannel().set_RestrictionTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        RollbackManager.Set(_fieldRestrictionTargetExt, PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
                                        // When a non-null value replaces another, the earlier
                                        // object gets no RemoveFromSubObjectCacheAndSetParentNull
                                        // call. It simply stops being held in this field.
                                        _fieldRestrictionTargetExt = value;
                                        ((ObjectBase)_fieldRestrictionTargetExt).SetParent(this, false, true);
                                        ((ObjectBase)_fieldRestrictionTargetExt).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends null, matching the other reference
                                        // setters.
                                        GetChannel().set_RestrictionTargetExt_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldRestrictionTargetExt, PropertyId.OptRestrictionRule_RestrictionTargetExt, this);
                                        // When the reference is cleared, the old object is removed
                                        // from the named server parent's sub-object list instead
                                        // of being detached with
                                        // RemoveFromSubObjectCacheAndSetParentNull.
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
                                        }
                                        // The field is cleared after the optional removal from the
                                        // named parent.
                                        _fieldRestrictionTargetExt = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionTargetBase RestrictionTargetExt: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }



        /// <summary>
        /// The object-side Ext reference. LoadData maps Component and ComponentShape from contract
        /// data, and OnLoadDataComplete then overrides the result.
        /// </summary>
        [Documentation("Assign the Restriction Object extended property.")]
        [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase RestrictionObjectExt
        {
            // Returns the cached Ext object reference without a service call.
            get
            {
                return _fieldRestrictionObjectExt;
            }
            // The setter matches RestrictionTargetExt step for step, with IRestrictionObjectBase
            // in place of the target interface.
            set
            {
                if (_fieldRestrictionObjectExt != null &&
                    _fieldRestrictionObjectExt.Equals(value) == true)
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

                using(TransactionScope trxSgsGen = new TransactionScope(SessionInstance))
                {
                    int nTryCount = 0;

                    lock( LockObject )
                    { 
                        while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                }
                                else
                                {
                                    // [Upt CN="OptRestrictionRule_RestrictionObjectExt" /]
                                    if (value != null)
                                    {
                                        // The OID of the new object is sent first. The local state
                                        // follows only if the call returns normally.
                                        GetChannel().set_RestrictionObjectExt_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        RollbackManager.Set(_fieldRestrictionObjectExt, PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
                                        // Assigned after the rollback entry, then linked as a
                                        // sub-object of this rule.
                                        _fieldRestrictionObjectExt = value;
                                        ((ObjectBase)_fieldRestrictionObjectExt).SetParent(this, false, true);
                                        ((ObjectBase)_fieldRestrictionObjectExt).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null value clears the reference on the service side.
                                        GetChannel().set_RestrictionObjectExt_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldRestrictionObjectExt, PropertyId.OptRestrictionRule_RestrictionObjectExt, this);
                                        // Same clearing rule as RestrictionTargetExt: the old
                                        // object leaves the named parent's sub-objects only when
                                        // such a parent exists.
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
                                        }
                                        // The local field is cleared last, after the rollback
                                        // entry and the optional removal from the named parent.
                                        _fieldRestrictionObjectExt = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    // [/Upt]
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule:ProxyBizi.IRestrictionObjectBase RestrictionObjectExt: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    trxSgsGen.Commit();
                }
            }
        }
        // +++
        // Methods
        // +++

        internal override void OnLoadDataComplete( object dataObjectBase )
        {
            // This runs at the end of LoadData, after the contract objects have been mapped into
            // fields.
            Contracts.Data.Business.Objects.OptRestrictionRule dataObject = dataObjectBase as Contracts.Data.Business.Objects.OptRestrictionRule;

            // The as cast turns any other contract type, and null, into a no-op.
            if (dataObject != null)
            {
                

                // These Ref_Long values overwrite what LoadData just set for the two object
                // references. A reference value of 0 or below clears the field even when the
                // embedded contract object was present.
                if(dataObject.OptRestrictionObjectRef_Long > 0)
                {
                    // If the session has no object with this OID, or it does not implement
                    // IRestrictionObjectBase, the as cast yields null and the field is cleared.
                    _fieldOptRestrictionObject = SessionInstance.GetObject(dataObject.OptRestrictionObjectRef_Long) as Business.Interfaces.IRestrictionObjectBase;
                }
                else
                {
                    _fieldOptRestrictionObject = null;
                }

                // The Ext object reference follows the same rule, using its own Ref_Long value.
                if(dataObject.RestrictionObjectExtRef_Long > 0)
                {
                    // A lookup that finds no object, or one of another type, leaves the Ext field
                    // null.
                    _fieldRestrictionObjectExt = SessionInstance.GetObject(dataObject.RestrictionObjectExtRef_Long) as Business.Interfaces.IRestrictionObjectBase;
                }
                else
                {
                    _fieldRestrictionObjectExt = null;
                }
            }
        }

        /// <summary>
        /// The runtime calls OnDeserialization once the whole object graph has been deserialized,
        /// so referenced objects already exist when parents are rebuilt.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session has to be attached before anything touches the cache. A deserialized
            // instance has no live session until this call.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache. Other deserialized rules are
            // reachable only through their parents.
            if (_session != null && IsResourceObject)
            {
                // The cache key is the OID as it was serialized. No MapOids translation is applied
                // on this path.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are not serialized state that can be trusted as is, so they are rebuilt
            // after the session is set.
            SetParentsAfterDeserialization();
        }
        
        #region Constructors and Destructors
        // +++
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictionRule()
        {
            // Obsolete parameterless form. The base constructor runs first, and SessionInstance
            // below is whatever session it set.
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule()");
            }
            // Unlike the constructors that take arguments, this one runs without a
            // TransactionScope, so the create is not part of any transaction opened here.
            int nTryCount = 0;
            // The same re-entrant lock is later taken inside LoadData while it is already held
            // here.
            lock( LockObject )
            { 
                while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                        }
                        else
                        {
                            // Create takes no initial data. All fields come from the server's
                            // defaults.
                            LoadData(GetChannel().Create());
                            // A successful create both loads the reply and marks the service
                            // alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        // This path has no transaction scope, so a rethrow leaves only the lock to
                        // release.
                        throw;
                    }
                }
            }
        }

        // +++
        public OptRestrictionRule(Session session) : base(session)
        {
            // Session-bound form of the parameterless constructor. It also creates on the service
            // without a TransactionScope.
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule()");
            }
            int nTryCount = 0;
            lock( LockObject )
            { 
                while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                        }
                        else
                        {
                            // The reply supplies the OID and all field values, just as in the
                            // parameterless form.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        // +++
        internal OptRestrictionRule(Contracts.Data.Business.Objects.OptRestrictionRule data, IObject parent, Session session) : base(session)
        {
            // The first flag is true here and false in the other internal constructors. This
            // constructor is the only one that passes true.
            SetParent(parent, true, true);
            // LoadData runs with the parent already set. It assigns the OID and registers the
            // object in the session cache.
            LoadData(data);
            // The cache entry is added after LoadData, so the object already has its OID when it
            // is registered under the parent.
            AddToServerObjectSubObjectCache(parent);   
        }
        /// <summary>
        /// Used when the object comes with contract data and an association id. No service call is
        /// made.
        /// </summary>
        internal OptRestrictionRule(Contracts.Data.Business.Objects.OptRestrictionRule data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading. OnUpdatedAssociation sends it to the
            // server.
            _aid = aid;
            // Registered under the parent only after LoadData has assigned the OID and _aid has
            // been set.
            AddToServerObjectSubObjectCache(parent);   
        }
        
        /// <summary>
        /// Built from a server create notification. There is no server call. The state comes only
        /// from the optional update part of the notification.
        /// </summary>
        internal OptRestrictionRule(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which would normally set it, is
            // not called on this path.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
            // A create notification without an update part leaves all fields at their initializer
            // defaults: Bind, All, 0 and null references.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Each packet in the update part goes through the same switch as a live update
                // notification.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded so that later reads do not treat this object as still needing server
            // data.
            IsLoaded = true; //+++ We have just created it, so it is here on the client
            // Registered under the parent after any update packets have been applied.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// An empty local shell with only the parent and association. Fields keep their defaults
        /// until notifications or LoadData fill them.
        /// </summary>
        internal OptRestrictionRule(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
        {
            // No OID is assigned on this path. SetOid and LoadData are not called.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
            // The association id is stored locally. OnUpdatedAssociation is not called from this
            // constructor.
            _aid = aid;
            IsLoaded = true; //+++ We have just created it, so it is here on the client
            // Registered under the parent after IsLoaded has been set.
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors and Destructors

        /// <summary>
        /// Entry point for code that holds only the base contract type. A contract object of
        /// another type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.OptRestrictionRule dataObject = data as Contracts.Data.Business.Objects.OptRestrictionRule;

            if (dataObject != null)
            {
                // The object is passed on already typed, so LoadData's member reads need no
                // further casts.
                LoadData(dataObject);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.OptRestrictionRule data)
        {
            // Holding LockObject for the whole load stops getters and setters on other threads
            // from seeing a half-replaced set of fields.
            lock( LockObject )
            { 
                // Resource objects load only once. A second LoadData call for one that is already
                // loaded is ignored, even if its data differs.
                if (IsLoaded && IsResourceObject)
                {
                    // The early return happens before IsLoaded is reset, so a skipped load leaves
                    // the object marked as loaded.
                    return; // already loaded (could also happen due to IsResourceObject etc...)
                }
                // This log call is not guarded by IsDebugEnabled, so it runs on every load.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading OptRestrictionRule with OID: {0}", data.OID_Long);
                
                // IsLoaded is false for the whole time the fields are being replaced, and becomes
                // true only at the end. If an exception escapes in between, the object stays
                // marked as not loaded.
                IsLoaded = false;

                // [Load]
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // For example, a reply with OID -5 whose session map holds -5 → 1200 is loaded
                    // as 1200. A negative OID missing from the map stays negative. The mapped
                    // value is also written back into the contract object.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Remember oid of this object for server communication       
                SetOid(data.OID_Long);

                // The base load runs after SetOid, so the base sees the final OID.
                base.LoadData(data); 
                // keep in ObjectCache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Enums are restored by casting the raw integers. An integer that no enum member
                // defines is kept as it is without an error.
                _fieldActionBind = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction) data.ActionBind_Int;
                // An integer that no sub target member defines is stored as it is, just like
                // ActionBind.
                _fieldSubTarget = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget) data.SubTarget_Int;
                // RuleNoRef is copied as it is. Zero is a valid value here.
                _fieldRuleNoRef = data.RuleNoRef;

                // Only Component and ComponentShape are mapped. For any other object type neither
                // branch runs and the field keeps whatever value it had before this load.
                if (data.OptRestrictionObject != null)
                {
                    //for the types that are implementing the property interface, we need to create the object the normal way
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.OptRestrictionObject).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Component)
                    {
                         // GetOrCreateServer reuses an existing proxy for the same object where
                         // one is found, so two rules referring to one component can share a
                         // single instance.
                         _fieldOptRestrictionObject = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, (Contracts.Data.Business.Objects.Component)data.OptRestrictionObject);
                    }
                    // The type checks are separate if statements, not else-if. The last matching
                    // check decides the field.
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.OptRestrictionObject).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentShape)
                    {
                        // ComponentShape proxies are resolved through GetOrCreateServer, like
                        // Component.
                        _fieldOptRestrictionObject = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, (Contracts.Data.Business.Objects.ComponentShape)data.OptRestrictionObject);
                    }
                }
                else
                {
                    // A missing embedded object clears the field. OnLoadDataComplete may then set
                    // it again from the Ref value.
                    _fieldOptRestrictionObject = null;
                }

                // Station, StationType and Line are mapped. Any other type leaves the previous
                // target in place.
                if (data.OptRestrictionTarget != null)
                {
                    //for the types that are implementing the property interface, we need to create the object the normal way
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Station)
                    {
                         // Stations are resolved through GetOrCreateServer.
                         _fieldOptRestrictionTarget = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Station, Station>(SessionInstance, (Contracts.Data.Business.Objects.Station)data.OptRestrictionTarget);
                    }
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationType)
                    {
                         // Station types go through GetOrCreateStatic, unlike stations and lines,
                         // which go through GetOrCreateServer.
                         _fieldOptRestrictionTarget = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, (Contracts.Data.Business.Objects.StationType)data.OptRestrictionTarget);
                    }
                    // A Line target is resolved through GetOrCreateServer, like Station.
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.OptRestrictionTarget).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Line)
                    {
                         // A matching Line replaces any earlier assignment in this block.
                         _fieldOptRestrictionTarget = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(SessionInstance, (Contracts.Data.Business.Objects.Line)data.OptRestrictionTarget);
                    }
                }
                else
                {
                    // Without an embedded target the field is cleared. OnLoadDataComplete does not
                    // restore targets.
                    _fieldOptRestrictionTarget = null;
                }


                // The Ext target uses the same three types and the same helpers as
                // OptRestrictionTarget.
                if (data.RestrictionTargetExt != null)
                {
                    //for the types that are implementing the property interface, we need to create the object the normal way
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Station)
                    {
                         // Stations for the Ext target also go through GetOrCreateServer.
                         _fieldRestrictionTargetExt = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Station, Station>(SessionInstance, (Contracts.Data.Business.Objects.Station)data.RestrictionTargetExt);
                    }
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationType)
                    {
                         // As for the main target, StationType goes through GetOrCreateStatic.
                         _fieldRestrictionTargetExt = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, (Contracts.Data.Business.Objects.StationType)data.RestrictionTargetExt);
                    }
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.RestrictionTargetExt).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Line)
                    {
                         _fieldRestrictionTargetExt = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(SessionInstance, (Contracts.Data.Business.Objects.Line)data.RestrictionTargetExt);
                    }
                }
                else
                {
                    // Cleared when the contract carries no Ext target.
                    _fieldRestrictionTargetExt = null;
                }


                // Mapped like OptRestrictionObject. OnLoadDataComplete then replaces the result
                // using RestrictionObjectExtRef_Long.
                if (data.RestrictionObjectExt != null)
                {
                    //for the types that are implementing the property interface, we need to create the object the normal way
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.RestrictionObjectExt).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Component)
                    {
                         _fieldRestrictionObjectExt = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, (Contracts.Data.Business.Objects.Component)data.RestrictionObjectExt);
                    }
                    if (((Contracts.Data.Architecture.BaseClasses.ObjectBase)data.RestrictionObjectExt).ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentShape)
                    {
                        _fieldRestrictionObjectExt = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, (Contracts.Data.Business.Objects.ComponentShape)data.RestrictionObjectExt);
                    }
                }
                else
                {
                    // Cleared here, though OnLoadDataComplete can set it again from the Ref value.
                    _fieldRestrictionObjectExt = null;
                }
                // Resource objects are also kept in the static cache, which is what lets the early
                // return above recognize them on later loads.
                if (IsResourceObject)
                {
                    // The static cache entry is added in addition to the newly-created entry made
                    // earlier in this method.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // [/Load]
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.OptRestrictionRule);
                // OnLoadDataComplete runs last and can override the two object-side references set
                // above.
                OnLoadDataComplete(data);
                // Set last, after OnLoadDataComplete, so an exception in that hook leaves the
                // object marked as not loaded.
                IsLoaded = true;
            }
        }

        
        /// <summary>
        /// Reload takes its own lock, and LoadData locks the same object again, which the
        /// re-entrant lock allows.
        /// </summary>
        public override void Reload()
        {
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule.Reload()");
            }
            int nTryCount = 0;
            lock( LockObject )
            { 
                while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                {
                   try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                        }
                        else
                        {
                            // Reload fetches a full copy from the server and re-applies it through
                            // LoadData. For a resource object that is already loaded, that
                            // LoadData call returns without applying anything.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule dataObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // The reply is applied through the same path as a create, including
                            // OID mapping and cache registration.
                            LoadData(dataObject);
                            SessionInstance.IsServiceAlive = true;
                            // A completed reload leaves the loop. When the retries run out, Reload
                            // returns without an error and the fields stay unchanged.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Overrides the base hook. It only sends _aid to the service and changes no local field.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule.OnUpdatedAssociation()");
            }
            int nTryCount = 0;
            lock( LockObject )
            { 
                while( nTryCount < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                        }
                        else
                        {
                            // The association id is sent as an int.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            // No local state changes beyond the alive flag.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Every server call goes through this channel lookup. It is keyed by the contract name and
        /// the session, so each rule talks to the adapter of its own session. The lookup runs again
        /// on every call instead of being cached in a field, so a channel the session replaces
        /// after a communication error is picked up on the next try.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictionRule GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IOptRestrictionRule>("IOptRestrictionRule", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Exposes the raw service channel, bypassing the retry and transaction handling of this
        /// class.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion




       
        
        // +++
        // Methods for internal use only:
        // +++
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Nothing in this class's own fields is created from a notification. Handling is left
            // to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate); 

        }

        /// <summary>
        /// Handles the removal of a referenced object that the service reports. No rollback entry
        /// is recorded and no service call is made.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid)
        {
            // The first matching reference is cleared and the method returns true. If the same OID
            // sits in several fields, the later ones are left untouched by this call.
            if (_fieldOptRestrictionObject != null && _fieldOptRestrictionObject.OID_Long == nDeleteSubObjectOid)
            {
                // Unlike the setters, a delete notification removes the object from the named
                // parent instead of detaching it with RemoveFromSubObjectCacheAndSetParentNull.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldOptRestrictionObject);
                }
                // Cleared after the optional removal, then true reports the OID as handled.
                _fieldOptRestrictionObject = null;
                return true;
            }
            // The target is checked only when the object reference did not match.
            if (_fieldOptRestrictionTarget != null && _fieldOptRestrictionTarget.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldOptRestrictionTarget);
                }
                _fieldOptRestrictionTarget = null;
                return true;
            }
            // The Ext references are checked after the two main ones, in field order.
            if (_fieldRestrictionTargetExt != null && _fieldRestrictionTargetExt.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldRestrictionTargetExt);
                }
                _fieldRestrictionTargetExt = null;
                return true;
            }
            // The last of the four references is checked before the hook is asked.
            if (_fieldRestrictionObjectExt != null && _fieldRestrictionObjectExt.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldRestrictionObjectExt);
                }
                _fieldRestrictionObjectExt = null;
                return true;
            }
            // The custom hook is asked only when none of the four references matched.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);            
        }

        /// <summary>
        /// Packets are applied one by one in list order. Each is dispatched by its property id.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to the SetVersionAndUpdate helpers together with the
                // value.
                int nDataContractVersion = packet.Version;
                // The integer id is cast to PropertyId without validation. An id with no case
                // below goes to the default branch.
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int;
                switch (nPropertyId)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject:
                        // References arrive as a long OID. The helper resolves that OID to the
                        // interface instance.
                        SetVersionAndUpdateInterface<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject, nDataContractVersion, ref _fieldOptRestrictionObject, (long) packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind:
                        // The cast unboxes NewValue to the enum type, which requires a boxed value
                        // of that enum or its underlying integer type.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind, nDataContractVersion, ref _fieldActionBind, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction) packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget:
                        // Target references arrive as a long OID, like the object reference above.
                        SetVersionAndUpdateInterface<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget, nDataContractVersion, ref _fieldOptRestrictionTarget, (long) packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget:
                        // SubTarget is updated through the same versioned helper as ActionBind.
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget, nDataContractVersion, ref _fieldSubTarget, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget) packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef:
                        // The int cast unboxes NewValue, so the packet must carry a boxed int.
                        SetVersionAndUpdate<int >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef, nDataContractVersion, ref _fieldRuleNoRef, (int) packet.NewValue);
                        break;

                    

                    // SubTargetExt, the two Ext references and any unknown ids are not handled
                    // here and go to the custom hook.
                    default:
                        // The hook receives the whole packet, including its version and value.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        #region Find methods/GetChild
        /// <summary>
        /// The int overloads only widen the OID to long and delegate, so both overloads give the
        /// same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // We have to call the Property Oid, because SgsGen will always change everything to Long 
            return FindObject((long)nOid);
        }

        /// <summary>
        /// A logging wrapper around InternalFindObject. It adds no search logic of its own.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject (Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject theObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObject({0})", (long) nOid, OID_Long);
            }
            // The finally block logs the outcome unconditionally. Only the start message depends
            // on IsDebugEnabled.
            try
            {
                // The result is assigned before the return, so the finally block below can log it.
                theObject = InternalFindObject(nOid);
                return theObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs on the exception path, where theObject is still null, so a
                // failed search logs "did not find" after the error entry.
                if (theObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindObject({0}) found object type: {1}", (long) nOid, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindObject({0}) did not find Object", (long) nOid, OID_Long);
                }
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // We have to call the Property Oid, because SgsGen will always change everything to Long 
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// A logging wrapper around InternalFindObjectDeep, with the same log pattern as
        /// FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep (Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject theObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindObjectDeep({0})", (long) nOid, OID_Long);
            }
            try
            {
                // Exceptions from the deep search are logged once here and once inside
                // InternalFindObjectDeep, then rethrown.
                theObject = InternalFindObjectDeep(nOid);
                return theObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindObjectDeep({0}) found object type: {1}", (long) nOid, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindObjectDeep({0}) did not find Object", (long) nOid, OID_Long);
                }
            }
        }

        
        /// <summary>
        /// Returns a list of subobjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Flag which determines if coll objects should be loaded from server or not.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Current hierarchy level. Used for recursion.
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary of server objects - Container to fill.
        /// </param>

        public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Only search deeper if there is something to find.
            if (dictServerObjects == null)
            {
                // The check runs before any logging, so a null dictionary fails before the start
                // message.
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The wrapper passes the level through unchanged. The internal method increments
                // it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged here is the total size of the dictionary, including entries
                // that were in it before the call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Return all Sub Objects of this Object in a list.
        /// </summary>
        /// <param name="childObjects">
        /// Generic list - Container to fill.
        /// </param>
        public override void GetChildSubObjects (List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Only search deeper if there is something to find.
            if (childObjects == null)
            {
                // A null list fails at once, before any traversal.
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // Unlike GetChildServerObjects, this method logs nothing on success.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject (int nServerObjectId)
        {
            // We have to call the Property Oid, because SgsGen will always change everything to Long 
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// A logging wrapper around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject (Int64 nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject theObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Searches the referenced subtrees by server object id. This rule's own id is not
                // compared.
                theObject = InternalFindServerObject(nServerObjectId);
                return theObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long and delegates to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// A logging wrapper around InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool retVal = false;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptRestrictionRule[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // When an exception escapes, retVal still holds false, so the log shows false
                // after the error entry.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
        }

        #endregion Find methods/GetChild

        #region IUndo Members

        /// <summary>
        /// Undo changes only local fields and sub-object links. No channel call is made in this
        /// method.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // The UndoOperation operation will only give us one object and one value back.
            UndoProperty undoProperty = operation[0];
            // Only the first property of the operation is read, so an operation carrying more
            // entries has only its first applied here.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nProperty = undoProperty.Id;
            // The value is the one RollbackManager.Set recorded before the change it undoes.
            object orignialValue = undoProperty.Value;

            switch (nProperty)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionObject :
                    // This log line has no IsDebugEnabled check and is written on every undo of
                    // this property.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldOptRestrictionObject + "] Orig Value = [" + (orignialValue == null ? null : orignialValue.ToString()) + "].", "Undo");
                    // Before the original object is restored, the current object is detached,
                    // unless it is the very reference being restored.
                    if (_fieldOptRestrictionObject != null && _fieldOptRestrictionObject != (Business.Interfaces.IRestrictionObjectBase)orignialValue)
                    {
                        ((ObjectBase)_fieldOptRestrictionObject).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // The current reference is kept before the field is overwritten.
                    Business.Interfaces.IRestrictionObjectBase tmpOptRestrictionObject = _fieldOptRestrictionObject;
                    // The cast accepts null. A non-null value must implement
                    // IRestrictionObjectBase or the cast throws.
                    _fieldOptRestrictionObject = (Business.Interfaces.IRestrictionObjectBase) orignialValue;
                    // The restored object is re-linked as a sub-object of this rule, the same way
                    // the setter links a new value.
                    if (_fieldOptRestrictionObject != null)
                    {
                        ((ObjectBase)_fieldOptRestrictionObject).SetParent(this, false, true);
                        ((ObjectBase)_fieldOptRestrictionObject).AddToServerObjectSubObjectCache(this);
                    }
                    orignialValue = tmpOptRestrictionObject;
                    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_ActionBind :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldActionBind + "] Orig Value = [" + (orignialValue == null ? null : orignialValue.ToString()) + "].", "Undo");
					// Value properties are swapped through a boxed temporary, so the undo entry's
					// value can serve as the redo value.
					object tmpFieldActionBind = _fieldActionBind;
					// The recorded value must be a boxed OptRestrictionRuleAction or its
					// underlying integer for this unboxing cast to succeed.
					_fieldActionBind = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleAction) orignialValue;
					orignialValue = tmpFieldActionBind;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_OptRestrictionTarget :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldOptRestrictionTarget + "] Orig Value = [" + (orignialValue == null ? null : orignialValue.ToString()) + "].", "Undo");
                    // Same detach, restore and re-link sequence as the object reference, using the
                    // target interface.
                    if (_fieldOptRestrictionTarget != null && _fieldOptRestrictionTarget != (Business.Interfaces.IRestrictionTargetBase)orignialValue)
                    {
                        ((ObjectBase)_fieldOptRestrictionTarget).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    Business.Interfaces.IRestrictionTargetBase tmpOptRestrictionTarget = _fieldOptRestrictionTarget;
                    // Restoring null is allowed, and then no re-link follows.
                    _fieldOptRestrictionTarget = (Business.Interfaces.IRestrictionTargetBase) orignialValue;
                    if (_fieldOptRestrictionTarget != null)
                    {
                        ((ObjectBase)_fieldOptRestrictionTarget).SetParent(this, false, true);
                        ((ObjectBase)_fieldOptRestrictionTarget).AddToServerObjectSubObjectCache(this);
                    }
                    orignialValue = tmpOptRestrictionTarget;
                    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_SubTarget :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldSubTarget + "] Orig Value = [" + (orignialValue == null ? null : orignialValue.ToString()) + "].", "Undo");
					object tmpFieldSubTarget = _fieldSubTarget;
					// The unboxing needs the recorded value to be a boxed
					// OptRestrictionRuleSubTarget or its underlying integer.
					_fieldSubTarget = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OptRestrictionRuleSubTarget) orignialValue;
					orignialValue = tmpFieldSubTarget;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OptRestrictionRule_RuleNoRef :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nProperty.ToString() + "] Value ] [" + _fieldRuleNoRef + "] Orig Value = [" + (orignialValue == null ? null : orignialValue.ToString()) + "].", "Undo");
					object tmpFieldRuleNoRef = _fieldRuleNoRef;
					// The cast unboxes the value. It fails if the recorded value is not a boxed
					// int.
					_fieldRuleNoRef = (int) orignialValue;
					orignialValue = tmpFieldRuleNoRef;
					break;
                default:
                    // Properties not handled in this class are undone by the custom hook.
                    orignialValue = OnCustomUndo(nProperty, orignialValue);
                    // The hook's return value replaces orignialValue.
                    break;
            }
        }

        #endregion
        /// <summary>
        /// Widening int to long is lossless, so each int OID reaches the long overload unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            //We have to call the Property Oid, because SgsGen will always change everything to Long 
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Recursion casts each reference to InternalIObject, so every stored reference must
        /// implement it.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // The search order is: this object, then each reference and its subtree in field
                // order, then the custom hook. The first hit wins.
                if (OID_Long == nOid)
                {
                    // A match on this rule's own OID ends the search before any reference is
                    // visited.
                    return this;
                }

				IObject foundObject = null;

                if (_fieldOptRestrictionObject != null)
                {
                    if (_fieldOptRestrictionObject.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionObject;
                    }

                    // The subtree of the object reference is searched before the target is even
                    // compared.
                    foundObject = ((InternalIObject)_fieldOptRestrictionObject).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldOptRestrictionTarget != null)
                {
                    if (_fieldOptRestrictionTarget.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionTarget;
                    }

                    // Reached only when nothing under the object reference matched.
                    foundObject = ((InternalIObject)_fieldOptRestrictionTarget).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldRestrictionTargetExt != null)
                {
                    if (_fieldRestrictionTargetExt.OID_Long == nOid)
                    {
                        return _fieldRestrictionTargetExt;
                    }

                    foundObject = ((InternalIObject)_fieldRestrictionTargetExt).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldRestrictionObjectExt != null)
                {
                    if (_fieldRestrictionObjectExt.OID_Long == nOid)
                    {
                        return _fieldRestrictionObjectExt;
                    }

                    foundObject = ((InternalIObject)_fieldRestrictionObjectExt).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // The hook runs only after all four references missed.
                foundObject = OnInternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            //We have to call the Property Oid, because SgsGen will always change everything to Long 
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but each reference is searched with the deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            // The same search order as InternalFindObject, but each subtree is searched with
            // InternalFindObjectDeep.
            try
            {
                IObject foundObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldOptRestrictionObject != null)
                {
                    if (_fieldOptRestrictionObject.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionObject;
                    }
                    foundObject = ((InternalIObject)_fieldOptRestrictionObject).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldOptRestrictionTarget != null)
                {
                    if (_fieldOptRestrictionTarget.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionTarget;
                    }
                    foundObject = ((InternalIObject)_fieldOptRestrictionTarget).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldRestrictionTargetExt != null)
                {
                    if (_fieldRestrictionTargetExt.OID_Long == nOid)
                    {
                        return _fieldRestrictionTargetExt;
                    }
                    foundObject = ((InternalIObject)_fieldRestrictionTargetExt).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldRestrictionObjectExt != null)
                {
                    if (_fieldRestrictionObjectExt.OID_Long == nOid)
                    {
                        return _fieldRestrictionObjectExt;
                    }
                    foundObject = ((InternalIObject)_fieldRestrictionObjectExt).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // The deep hook is asked only after all four deep searches return null.
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            //We have to call the Property Oid, because SgsGen will always change everything to Long 
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject (Int64 nServerObjectId)
        {

            try
            {
                // This object's own id is not compared here. Only the referenced subtrees and the
                // custom hook are searched.
                IObject foundObject = null;

                //always search in the deeper hiearchies first
                if (_fieldOptRestrictionObject != null)
                {
                    // For example, if the id is found under both the object reference and the
                    // target, the hit under the object reference wins because it is searched
                    // first.
                    foundObject = ((InternalIObject)_fieldOptRestrictionObject).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    
                }
                if (_fieldOptRestrictionTarget != null)
                {
                    foundObject = ((InternalIObject)_fieldOptRestrictionTarget).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    
                }
                if (_fieldRestrictionTargetExt != null)
                {
                    foundObject = ((InternalIObject)_fieldRestrictionTargetExt).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    
                }
                if (_fieldRestrictionObjectExt != null)
                {
                    foundObject = ((InternalIObject)_fieldRestrictionObjectExt).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    
                }

                // The hook runs only when none of the four subtrees found the server object.
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Resource objects are skipped completely, so neither they nor anything beneath them is
        /// collected through this rule.
        /// </summary>
        public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only this call's copy. Every reference is visited at the
                // caller's level plus one.
                nHierarchyLevel++;

                //always search in the deeper hiearchies first
                if (_fieldOptRestrictionObject != null && !_fieldOptRestrictionObject.IsResourceObject)
                {
                    ((InternalIObject)_fieldOptRestrictionObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldOptRestrictionTarget != null && !_fieldOptRestrictionTarget.IsResourceObject)
                {
                    ((InternalIObject)_fieldOptRestrictionTarget).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldRestrictionTargetExt != null && !_fieldRestrictionTargetExt.IsResourceObject)
                {
                    ((InternalIObject)_fieldRestrictionTargetExt).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldRestrictionObjectExt != null && !_fieldRestrictionObjectExt.IsResourceObject)
                {
                    ((InternalIObject)_fieldRestrictionObjectExt).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook gets the incremented level. For example, a call with level 2 passes
                // level 3 to each reference and to the hook.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Named objects are skipped as well as resource objects, unlike
        /// InternalGetChildServerObjects, which skips only resource objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {

                // This rule is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                //always search in the deeper hiearchies first
                if (_fieldOptRestrictionObject != null && !_fieldOptRestrictionObject.IsResourceObject && !_fieldOptRestrictionObject.IsNamedObject)
                {
                    ((InternalIObject)_fieldOptRestrictionObject).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldOptRestrictionTarget != null && !_fieldOptRestrictionTarget.IsResourceObject && !_fieldOptRestrictionTarget.IsNamedObject)
                {
                    ((InternalIObject)_fieldOptRestrictionTarget).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldRestrictionTargetExt != null && !_fieldRestrictionTargetExt.IsResourceObject && !_fieldRestrictionTargetExt.IsNamedObject)
                {
                    ((InternalIObject)_fieldRestrictionTargetExt).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldRestrictionObjectExt != null && !_fieldRestrictionObjectExt.IsResourceObject && !_fieldRestrictionObjectExt.IsNamedObject)
                {
                    ((InternalIObject)_fieldRestrictionObjectExt).InternalGetChildSubObjects(childObjects);
                }

                // The hook appends after all the reference subtrees, so its objects come last in
                // the list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Widening to long keeps the int OID's value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The same field order and the same early exits as InternalFindObject, returning true
        /// instead of the object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                bool retVal = false;
                // True if this object or any reference in its subtrees has the OID. Otherwise the
                // custom hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldOptRestrictionObject != null)
                {
                    if (_fieldOptRestrictionObject.OID_Long == nOid)
                    {
                        return true;
                    }
                    retVal = ((InternalIObject)_fieldOptRestrictionObject).InternalIsReferencedInHierarchy(nOid);
                    if (retVal)
                    {
                        return true;
                    }
                }
                if (_fieldOptRestrictionTarget != null)
                {
                    if (_fieldOptRestrictionTarget.OID_Long == nOid)
                    {
                        return true;
                    }
                    retVal = ((InternalIObject)_fieldOptRestrictionTarget).InternalIsReferencedInHierarchy(nOid);
                    if (retVal)
                    {
                        return true;
                    }
                }
                if (_fieldRestrictionTargetExt != null)
                {
                    if (_fieldRestrictionTargetExt.OID_Long == nOid)
                    {
                        return true;
                    }
                    retVal = ((InternalIObject)_fieldRestrictionTargetExt).InternalIsReferencedInHierarchy(nOid);
                    if (retVal)
                    {
                        return true;
                    }
                }
                if (_fieldRestrictionObjectExt != null)
                {
                    if (_fieldRestrictionObjectExt.OID_Long == nOid)
                    {
                        return true;
                    }
                    retVal = ((InternalIObject)_fieldRestrictionObjectExt).InternalIsReferencedInHierarchy(nOid);
                    if (retVal)
                    {
                        return true;
                    }
                }

                // Reached only when neither this rule nor any reference subtree matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptRestrictionRule.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
