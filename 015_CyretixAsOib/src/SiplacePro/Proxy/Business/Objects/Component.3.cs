/*
 * Mirrors a server-side component identified by OID_Long: it reloads the object's state through
 * the service channel, forwards edits of its barcode, reserve-type, comment, external-link and
 * processing-step collections to matching channel calls, and pushes changes of three integer
 * properties. Every channel call is made while holding LockObject, and every edit runs inside a
 * TransactionScope bound to SessionInstance that is committed only when the channel call returns
 * normally. Reload and the property setters share one retry loop driven by
 * SessionInstance.MaxNumberOfRetryAttempts and the IsServiceAlive and IsInitializing flags.
 * Liveness checks and communication failures are handed to ReliableChannelHelper, and each
 * successful call sets IsServiceAlive back to true.
 */
using System;
using System.CodeDom;
using Cyretix.As.Oib.Common.Base.Enums;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Component = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component;


// ReSharper disable CheckNamespace
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Component
    {

        #region Internal Methods

        /// <summary>
        /// Loads the full server state once, with no retry loop and no check of IsServiceAlive. A
        /// communication or socket failure is therefore not retried here; like any other exception
        /// it is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Fetch and LoadData run under the same lock, so no other locked operation on
                    // this object can run between receiving the DTO and applying it.
                    var componentDto = this.GetChannel().LoadNi_Long(OID_Long);
                    LoadData(componentDto);
                    // Marking the service alive after a successful load lets later retry loops
                    // skip the forced liveness check.
                    this.SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Component.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads server state with retries. The lock is held across the whole loop, including
        /// liveness checks and error handling, so every other locked operation on this object waits
        /// until the loop ends.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                // The counter is passed by reference to the helpers, and the loop body never
                // increments it itself, so progress toward MaxNumberOfRetryAttempts depends
                // entirely on those helpers.
                var retryAttempt = 0;

                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked down and the session is not initializing,
                            // the load is skipped and a liveness check is forced instead; continue
                            // then re-tests the loop condition with whatever count the helper
                            // left. During initialization the load is attempted even if the
                            // service is marked down.
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            var componentDto = this.GetChannel().LoadNi_Long(OID_Long);
                            LoadData(componentDto);
                            this.SessionInstance.IsServiceAlive = true;
                            // break is the only exit on success. If the attempts run out first,
                            // the loop ends without loading, and this method raises no exception
                            // of its own.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication and socket failures go to the shared helper together
                            // with the attempt counter, and the helper decides whether another
                            // pass is made. Any other exception skips the retry logic and is
                            // logged and rethrown at once.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Component.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region OnProcessing Methods

        #region Barcodes

        /// <summary>
        /// Sends a newly added barcode to the server by its OID. The handler always returns -1
        /// because returnLong is never reassigned. ValidateObjectSessionInstances runs before the
        /// lock, so if it throws, no channel call is made and the transaction is never committed.
        /// </summary>
        private long OnBarcodesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBarcodesAdding"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The cast to Barcode throws InvalidCastException for any other item type;
                        // that happens inside the transaction scope, before Commit.
                        this.GetChannel().BarcodesAdd_Long(OID_Long,
                            ((Barcode)args.Item).OID_Long);
                    }
                    // Commit is reached only when the channel call returns normally; an exception
                    // leaves the scope to be disposed without Commit.
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// The server removes by position, so the index comes from the local Barcodes list at the
        /// moment the handler runs. Local and server order must match, and the result depends on
        /// the item still being in that list when the handler is called.
        /// </summary>
        private long OnBarcodesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBarcodesRemoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().BarcodesRemove_Long(OID_Long,
                            this.Barcodes.IndexOf((Barcode)args.Item));
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Clears every barcode on the server with a single call. No item is involved, so args is
        /// not read.
        /// </summary>
        private long OnBarcodesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBarcodesClearing"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().BarcodesClear_Long(OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// args.Value1 and args.Value2 are forwarded unchanged to the server swap. No check of the
        /// two values happens here; any checking is left to the channel call.
        /// </summary>
        private long OnBarcodesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBarcodesSwapping"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().BarcodesSwap_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Has the same shape as swapping: the two values from the args go straight to the server
        /// move call, and the handler returns -1.
        /// </summary>
        private long OnBarcodesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBarcodesMoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().BarcodesMove_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        #endregion

        #region ReserveTypes

        /// <summary>
        /// Both the key and the value are validated against the session before anything is sent.
        /// The key is cast to ObjectBase rather than IReserveType to read its OID, so every key
        /// must derive from ObjectBase or the cast throws inside the transaction scope.
        /// </summary>
        private long OnReserveTypesAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnReserveTypesAdding"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        this.GetChannel().ReserveTypesAdd_Long(OID_Long,
                            ((ObjectBase)args.Key).OID_Long,
                            ((FeederOffset)args.Value).OID_Long);
                    }
                    transaction.Commit();
                }
                // The business-rule check runs after the transaction has been committed and
                // disposed, so it sees a change that is already on the server; an exception from
                // it cannot undo that commit.
                OnReserveTypesAddingBusinessRuleCheck(args);
                return returnLong;
            }
        }

        /// <summary>
        /// Reserve types are removed by the key's OID, not by position, so unlike the list handlers
        /// this one needs no index lookup.
        /// </summary>
        private long OnReserveTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnReserveTypesRemoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ReserveTypesRemove_Long(OID_Long,
                            ((ObjectBase)args.Key).OID_Long);
                    }
                    transaction.Commit();
                }
                // As with adding, the rule check follows the committed removal rather than
                // preceding it.
                OnReserveTypesRemovingBusinessRuleCheck(args);
                return returnLong;
            }
        }

        /// <summary>
        /// Clearing sends one server call and, unlike adding and removing, runs no business-rule
        /// check afterwards.
        /// </summary>
        private long OnReserveTypesClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnReserveTypesClearing"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ReserveTypesClear_Long(OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        #endregion ReserveTypes

        #region Comments

        /// <summary>
        /// Comment keys and values are primitives, so no session validation is done. The key is
        /// unboxed with (int), so a key boxed as any other numeric type throws
        /// InvalidCastException. The value is cast to string.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Unlike every other handler here, this one returns the value produced by
                        // the server call instead of -1.
                        returnLong = this.GetChannel().CommentsAdd2_Long(OID_Long,
                            (int)args.Key, (string)args.Value);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Removes the comment by its integer key, not by position, and returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().CommentsRemove_Long(OID_Long,
                            (int)args.Key);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Sends one clear call for all comments; args is not used.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        #endregion Comments

        #region ExternalLinks

        /// <summary>
        /// Follows the barcode pattern: the item is validated against the session, then added on
        /// the server by the OID of the item cast to ExternalLink.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        this.GetChannel().ExternalLinksAdd_Long(OID_Long,
                            ((ExternalLink)args.Item).OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Removal is by position, as for barcodes. The index comes from ExternalLinks.IndexOf, so
        /// the local and server orders must agree.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ExternalLinksRemove_Long(OID_Long,
                            this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// A single server call clears all external links; args is not read.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Passes the two values from the args to the server swap unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ExternalLinksSwap_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Passes the two values from the args to the server move unchanged and returns -1.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().ExternalLinksMove_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        #endregion ExternalLinks

        #region AdditionalProcessingSteps

        /// <summary>
        /// Adds a processing step by OID after session validation. An item that is not a
        /// ProcessingStep throws InvalidCastException at the cast, before Commit.
        /// </summary>
        private long OnAdditionalProcessingStepsAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAdditionalProcessingStepsAdding"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        this.GetChannel().AdditionalProcessingStepsAdd_Long(OID_Long,
                            ((ProcessingStep)args.Item).OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Removal is by position, so the index is taken from the local AdditionalProcessingSteps
        /// list and local order must match server order.
        /// </summary>
        private long OnAdditionalProcessingStepsRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAdditionalProcessingStepsRemoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().AdditionalProcessingStepsRemove_Long(OID_Long,
                            this.AdditionalProcessingSteps.IndexOf((ProcessingStep)args.Item));
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Clears all additional processing steps on the server with one call.
        /// </summary>
        private long OnAdditionalProcessingStepsClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAdditionalProcessingStepsClearing"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().AdditionalProcessingStepsClear_Long(OID_Long);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Swap values are taken from args as they are; no local list is consulted.
        /// </summary>
        private long OnAdditionalProcessingStepsSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAdditionalProcessingStepsSwapping"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().AdditionalProcessingStepsSwap_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        /// <summary>
        /// Move values are taken from args as they are and sent in one call.
        /// </summary>
        private long OnAdditionalProcessingStepsMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAdditionalProcessingStepsMoving"))
            {
                var returnLong = (long)-1;
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        this.GetChannel().AdditionalProcessingStepsMove_Long(OID_Long,
                            args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return returnLong;
            }
        }

        #endregion AdditionalProcessingSteps

        #endregion OnProcessing Methods

        #region Properties

        /// <summary>
        /// The getter simply returns the backing field; the declared default of 3 is not applied
        /// anywhere in this code.
        /// </summary>
        [System.ComponentModel.DefaultValue(3)]
        [Documentation("Bit-packed values corresponding to t_COProperties, which affect how the component will be placed on a board.  Default: CO_GLUE | CO_PLACE/3 (Glue and Place).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ActionProperties
        {
            get
            {
                return _fieldActionProperties;
            }
            // Order matters: the server is updated first, then the old value is recorded with
            // RollbackManager, then the field changes. If the channel call throws, neither the
            // rollback entry nor the field change happens.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ActionProperties"))
                {
                    // An unchanged value returns before any transaction or server call is made, so
                    // no rollback entry is recorded for it.
                    if (_fieldActionProperties.Equals(value))
                        return;

                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {
                        var retryAttempt = 0;

                        lock (LockObject)
                        {
                            // Uses the same retry loop as Reload, but inside a transaction; the
                            // lock is held for the whole loop.
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().set_ActionProperties_Long(OID_Long, value);
                                    // This call must come before the assignment below because it
                                    // records the value being replaced. For example, changing 3 to
                                    // 5 stores 3 under Component_ActionProperties.
                                    RollbackManager.Set(_fieldActionProperties, PropertyId.Component_ActionProperties, this);
                                    _fieldActionProperties = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Component:int ActionProperties: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit runs whenever the loop ends without an exception. That includes
                        // the case where the attempts ran out before a successful set, in which
                        // case the field still holds the old value.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The setter code applies no range check of its own; any check against 1 to 999 happens
        /// outside this setter.
        /// </summary>
        [RangeValue(1, 999)]
        [System.ComponentModel.DefaultValue(10)]
        [Documentation("Limits the number of feeders an optimizer will configure per component in a setup.  This is useful if, for example, you only have one reel of a particular component available.  In this case, you would set the MaxSetupCount = '1'.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MaxSetupCount
        {
            get
            {
                return _fieldMaxSetupCount;
            }
            // Follows the same flow as ActionProperties: return if the value is equal, retry the
            // server set, record the old value for rollback, then store the new one.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int MaxSetupCount"))
                {
                    if (_fieldMaxSetupCount.Equals(value))
                        return;

                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {
                        var retryAttempt = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().set_MaxSetupCount_Long(OID_Long, value);
                                    // Records the previous value under Component_MaxSetupCount
                                    // before the field is overwritten, so a rollback can restore
                                    // it.
                                    RollbackManager.Set(_fieldMaxSetupCount, PropertyId.Component_MaxSetupCount, this);
                                    _fieldMaxSetupCount = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Component:int MaxSetupCount: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commits after the loop whether or not a set succeeded, provided no
                        // exception escaped.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// This property has only a getter, so callers work with the returned ListProxy and cannot
        /// replace it through this property.
        /// </summary>
        [Documentation("Barcodes can uniquely identify a board, components for re-supply, or track location.  This property enables you to work with the BarcodeCollection to which you may add, remove, etc. different barcodes.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Barcode> Barcodes
        {
            get
            {
                return _fieldBarcodes;
            }
        }

        /// <summary>
        /// Two CollectionType attributes describe the key and value parts, IReserveType and
        /// FeederOffset, each with its own PropertyId token. Only a getter is provided.
        /// </summary>
        [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("IReserveType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token1)]
        [CollectionType("FeederOffset", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<IReserveType, FeederOffset> ReserveTypes
        {
            get
            {
                return _fieldReserveTypes;
            }
        }

        /// <summary>
        /// The default of 0 lies inside the declared range of 0 to 999999. As with MaxSetupCount,
        /// the setter itself does not check the range.
        /// </summary>
        [RangeValue(0, 999999)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Sets the number of components per reel to support slice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ComponentsPerReel
        {
            get
            {
                return _fieldComponentsPerReel;
            }
            // Follows the same flow as the other setters. After a communication or socket failure,
            // the helper adjusts the attempt counter and the loop may send the same value again.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ComponentsPerReel"))
                {
                    if (_fieldComponentsPerReel.Equals(value))
                        return;

                    using (var transaction = new TransactionScope(this.SessionInstance))
                    {
                        var retryAttempt = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    this.GetChannel().set_ComponentsPerReel_Long(OID_Long, value);
                                    // The old count is recorded for rollback only after the server
                                    // has accepted the new value, and before the field changes.
                                    RollbackManager.Set(_fieldComponentsPerReel, PropertyId.Component_ComponentsPerReel, this);
                                    _fieldComponentsPerReel = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Component:int ComponentsPerReel: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Reached whenever the retry loop ends without an exception, whether or
                        // not the set succeeded.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion
    }
}
