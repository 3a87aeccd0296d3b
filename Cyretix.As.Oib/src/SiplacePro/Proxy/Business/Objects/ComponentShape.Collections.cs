/*
 * Keeps a client-side ComponentShape in step with a remote service, using the channel from
 * GetChannel and this object's OID_Long as the key. Reload paths fetch the server's object with
 * LoadNi_Long and pass it to LoadData while holding LockObject. Value setters follow a fixed
 * order: write one int to the server, record the old value with RollbackManager, then update the
 * backing field, all inside a TransactionScope on SessionInstance. The private
 * On...Adding/Removing/Clearing/Swapping/Moving handlers forward each change to ExternalLinks,
 * AlternativePlacementProcessParameters, ReserveTypes and Comments to the matching channel call
 * and commit their own transaction. Setters and Reload share a retry loop driven by
 * SessionInstance.IsServiceAlive, IsInitializing and MaxNumberOfRetryAttempts, and pass
 * communication and socket failures to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.ComponentModel;
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    
    
    /// <summary>
    ///This object is used to specify equipment specific parameters of a component.
    ///</summary>
    public sealed partial class ComponentShape : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase
    {
        
        
        #region IASMObject implementation
        /// <summary>
        /// Loads the server state once, with no retry loop and no check of IsServiceAlive, so it
        /// runs even while the session is marked offline. Every exception, including communication
        /// and socket errors, is logged and rethrown to the caller rather than passed to
        /// ReliableChannelHelper.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Fetching and applying the data under LockObject keeps setters and collection
                // handlers on this object from interleaving with the overwrite of its fields.
                lock (LockObject)
                {
                    // The server's copy of this shape is looked up by OID_Long, and the returned
                    // contract object is the only input LoadData receives.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape obj = GetChannel().LoadNi_Long(OID_Long);
                    // The alive flag below is set only after LoadData returns, so an exception
                    // while loading leaves IsServiceAlive unchanged.
                    LoadData(obj);
                
                    // set session to alive (for the case it was set to "offline" in case of broken connections, etc.)
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch(Exception e)
            {
                Logger.DoLog("ComponentShape.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                // A bare throw keeps the original stack trace, and the lock has already been
                // released because the exception left the lock block.
                throw;
            }
        }
        /// <summary>
        /// Performs the same load as ReloadInitialize inside the session retry loop. The server is
        /// called only while the service is alive or the session is initializing, and
        /// CommunicationException and SocketException are passed to ReliableChannelHelper instead
        /// of propagating.
        /// </summary>
        public override void Reload()
        {
            using(new Log4NetRuntimeContextScope("Reload"))
            {
                // The counter goes by ref into the ReliableChannelHelper calls, so those calls are
                // what move it toward MaxNumberOfRetryAttempts. A successful load leaves through
                // break instead.
                int attempts = 0;
                // The lock is held across the whole loop, helper calls included, so other locked
                // calls on this object wait until the reload succeeds, the loop runs out or an
                // exception escapes.
                lock (LockObject)
                {
                    // If MaxNumberOfRetryAttempts is 0, the body never runs and nothing is loaded.
                    // Example: with a limit of 3, and if each handled failure raises attempts by
                    // one, two CommunicationExceptions followed by a success run the body three
                    // times.
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets the load go ahead before the session has been
                            // marked alive. Otherwise an offline session skips the server and goes
                            // to ForceCheckAlive.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // This is the same fetch as ReloadInitialize, but here a failure
                                // is caught below and can be retried.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape obj = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(obj);
                
                                // Reliable connection check successful.
                                SessionInstance.IsServiceAlive = true;
                                // Break is the only exit on success, and the alive flag is set
                                // just before it so that later calls take the server branch.
                                break;
                            }
                            else
                            {
                                // No server call is made on this pass; the session and counter go
                                // to ForceCheckAlive, and the while condition decides whether
                                // another pass follows.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // CommunicationException is treated as something to retry: the loop
                            // goes on with whatever count the helper leaves in attempts.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // SocketException goes through the same handler, so both kinds of
                            // transport failure share one retry budget.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception ends the loop at once and escapes the using
                            // scope and the lock after being logged.
                            Logger.DoLog("ComponentShape.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion
        
        #region DataMember implementation
        #region DataMember DIPF
        /// <summary>
        ///A Device Independent Package Form, which defines the geometry of a component.
        ///</summary>
        [Documentation("A Device Independent Package Form, which defines the geometry of a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF DIPF
        {
            // The property has no setter, so this file never replaces the composite object;
            // callers get the instance held in the field.
            get
            {
                return _fieldDIPF;
            }
        }
        #endregion
        
        #region DataMember ExternalLinks
        /// <summary>
        ///Is called to process a registered Adding-Event.
        ///</summary>
        private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // Forwards an addition to the server using the new item's OID_Long. The handler
            // returns -1 because tmpOID_Long is never reassigned, and there is no retry loop, so
            // channel exceptions propagate.
            using(new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long tmpOID_Long = -1;
                // The transaction covers validation and the channel call. Commit is reached only
                // if both return, so an exception disposes the scope uncommitted.
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    // Validation runs before the lock and the server call, so an item rejected
                    // here by an exception never reaches the channel.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The cast requires args.Item to be an ExternalLink; any other type throws
                        // InvalidCastException before the server is touched.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Removing-Event.
        ///</summary>
        private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // The server removes by position, not by OID, so the index is read from ExternalLinks
            // while this handler runs. Local and server order must match for the same entry to be
            // removed on both sides.
            using(new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Unlike the adding handler, the removed item is not passed through
                        // ValidateObjectSessionInstances before the call.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Clearing-Event.
        ///</summary>
        private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // One call clears the whole server-side list, keyed only by this shape's OID_Long, and
            // args is not read.
            using(new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Swapping-Event.
        ///</summary>
        private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // args.Value1 and args.Value2 go to the server unchanged, with no local check on them
            // here.
            using(new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Moving-Event.
        ///</summary>
        private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // Value1 and Value2 are passed in the order the change args carry them, and this
            // handler makes no local check on them.
            using(new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    // Commit is the last step in the scope, so a failed channel call leaves the
                    // transaction uncommitted when it is disposed.
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        #endregion
        
        #region DataMember HandlingInfo
        /// <summary>
        ///Returns bit-packed values corresponding to t_HandlingInfo constants  (View them in VB's object browser), which affect how the component associated with the component shape will be picked and placed.
        ///</summary>
        [Documentation("Returns bit-packed values corresponding to t_HandlingInfo constants  (View them in VB\'s object browser), which affect how the component associated with the component shape will be picked and placed.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue((int)(16386))]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HandlingInfo
        {
            // Returns the cached field without asking the server, so it shows whatever value was
            // last stored locally.
            get
            {
                return _fieldHandlingInfo;
            }
            set
            {
                // The setter writes to the server first and then records the old value for
                // rollback. Only after both is the local field changed, so the field never holds a
                // value the server has not accepted.
                using(new Log4NetRuntimeContextScope("set_int HandlingInfo"))
                {
                    // An equal value returns before any transaction, lock or server call, so
                    // setting the current value adds no rollback entry.
                    if (_fieldHandlingInfo.Equals((System.Int32)value))
                    {
                        // Don't do anything if there's no change.
                        return;
                    }
                    // The transaction encloses the whole retry loop, and Commit runs once the loop
                    // has been left without an exception.
                    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            // The retry rules are the same as in Reload: the loop ends on success,
                            // on an unhandled exception, or when attempts reaches
                            // MaxNumberOfRetryAttempts.
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The server is written first. If this throws, neither
                                        // RollbackManager nor the field is touched, so the next
                                        // pass starts from the same state.
                                        GetChannel().set_HandlingInfo_Long(OID_Long, (System.Int32)value);
                                        // The old value is recorded under
                                        // PropertyId.ComponentShape_HandlingInfo before the next
                                        // line overwrites it, since afterwards it would be lost.
                                        RollbackManager.Set((System.Int32)_fieldHandlingInfo, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_HandlingInfo, this);
                                        _fieldHandlingInfo = (System.Int32)value;
                                        
                                        // Reliable connection check successful.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        // On an offline session the value is not sent on this
                                        // pass; ForceCheckAlive receives the counter by ref.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // A CommunicationException here happens before
                                    // RollbackManager.Set and the field assignment, so a retry
                                    // resends the same value.
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Other exceptions are logged and rethrown, which skips Commit
                                    // and leaves the field as it was if the failure came from the
                                    // channel call.
                                    Logger.DoLog("ComponentShape:int HandlingInfo: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        objTransaction.Commit();
                    }
                }
            }
        }
        #endregion
        
        #region DataMember AlternativePlacementProcessParameters
        /// <summary>
        ///Is called to process a registered Adding-Event.
        ///</summary>
        private long OnAlternativePlacementProcessParametersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // Follows the ExternalLinks adding handler, but the item must be a
            // PlacementProcessParameters. The handler returns -1 and sends only the item's
            // OID_Long.
            using(new Log4NetRuntimeContextScope("OnAlternativePlacementProcessParametersAdding"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    // The added object is checked against this object's session before any lock or
                    // server call.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // A non-PlacementProcessParameters item fails this cast and throws before
                        // the channel is called.
                        GetChannel().AlternativePlacementProcessParametersAdd_Long(OID_Long, ((PlacementProcessParameters)args.Item).OID_Long);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Removing-Event.
        ///</summary>
        private long OnAlternativePlacementProcessParametersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnAlternativePlacementProcessParametersRemoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The position comes from AlternativePlacementProcessParameters.IndexOf,
                        // so local and server order must agree for the same entry to be removed.
                        GetChannel().AlternativePlacementProcessParametersRemove_Long(OID_Long, AlternativePlacementProcessParameters.IndexOf((PlacementProcessParameters)args.Item));
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Clearing-Event.
        ///</summary>
        private long OnAlternativePlacementProcessParametersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnAlternativePlacementProcessParametersClearing"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears every entry on the server in one call; args is ignored.
                        GetChannel().AlternativePlacementProcessParametersClear_Long(OID_Long);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Swapping-Event.
        ///</summary>
        private long OnAlternativePlacementProcessParametersSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnAlternativePlacementProcessParametersSwapping"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two values from args are forwarded unchanged to the server's swap
                        // call.
                        GetChannel().AlternativePlacementProcessParametersSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Moving-Event.
        ///</summary>
        private long OnAlternativePlacementProcessParametersMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnAlternativePlacementProcessParametersMoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two values from args go to the server's move call in the order they
                        // arrive.
                        GetChannel().AlternativePlacementProcessParametersMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        #endregion
        
        #region DataMember ReserveTypes
        /// <summary>
        ///Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.
        ///</summary>
        [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [CollectionType("IReserveType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token1)]
        [CollectionType("FeederOffset", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset> ReserveTypes
        {
            get
            {
                // The property is read-only and returns the dictionary instance, which maps
                // IReserveType keys to FeederOffset values.
                return _fieldReserveTypes;
            }
        }
        #endregion
        #endregion
        
        #region Collection implementation
        #region Collection ReserveTypes
        /// <summary>
        ///Is called to process a registered Adding-Event.
        ///</summary>
        private long OnReserveTypesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Both the key and the value are validated and sent by their OID_Long. The key is cast
            // to ObjectBase, so an IReserveType implementation that is not an ObjectBase throws
            // InvalidCastException.
            using(new Log4NetRuntimeContextScope("OnReserveTypesAdding"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    // Key and value are validated separately, and either check can stop the add
                    // before the lock and the channel call.
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // The server receives three OIDs, this shape's, the key's and the
                        // FeederOffset value's, in that order.
                        GetChannel().ReserveTypesAdd_Long(OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)args.Key).OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset)args.Value).OID_Long);
                    }
                    objTransaction.Commit();
                }
                // The business rule check runs after Commit and outside the transaction, and only
                // if the server add returned without throwing.
                OnReserveTypesAddingBusinessRuleCheck(args);
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Removing-Event.
        ///</summary>
        private long OnReserveTypesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnReserveTypesRemoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal uses the key's OID_Long rather than a position as in the list
                        // handlers, and the value is not sent.
                        GetChannel().ReserveTypesRemove_Long(OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)args.Key).OID_Long);
                    }
                    objTransaction.Commit();
                }
                // As with adding, the rule check follows the committed server change and is
                // skipped if the channel call threw.
                OnReserveTypesRemovingBusinessRuleCheck(args);
                return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Clearing-Event.
        ///</summary>
        private long OnReserveTypesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnReserveTypesClearing"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The clear goes straight to the server; unlike add and remove, no
                        // business rule check follows it.
                        GetChannel().ReserveTypesClear_Long(OID_Long);
                    }
                    objTransaction.Commit();
                }
                return tmpOID_Long;
            }
        }
        #endregion
        #region Collection Comments
        /// <summary>
        ///Is called to process a registered Adding-Event.
        ///</summary>
        private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Comment keys must be Int32 and values String, otherwise the casts throw.
                        // This is the only handler whose return value comes from the server:
                        // CommentsAdd2_Long's result replaces the -1.
                        tmpOID_Long = GetChannel().CommentsAdd2_Long(OID_Long, (System.Int32)args.Key, (System.String)args.Value);
                    }
                    objTransaction.Commit();
                }
            return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Removing-Event.
        ///</summary>
        private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal is by the integer key itself, with no lookup in a local list.
                        GetChannel().CommentsRemove_Long(OID_Long, (System.Int32)args.Key);
                    }
                    objTransaction.Commit();
                }
            return tmpOID_Long;
            }
        }
        
        /// <summary>
        ///Is called to process a registered Clearing-Event.
        ///</summary>
        private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long tmpOID_Long = -1;
                using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // All comments of this shape are dropped on the server in a single call.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    objTransaction.Commit();
                }
            return tmpOID_Long;
            }
        }
        #endregion
        #endregion
        
        #region ValueData implementation
        #region ValueData ComponentsPerReel
        /// <summary>
        ///Sets the number of components per reel to support splice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.
        ///</summary>
        [RangeValue(0, 999999)]
        [Documentation("Sets the number of components per reel to support splice detection.  Note:This property " +
            "assumes you will be working with reels with a known number of components (e.g.," +
            " new reels).  An information message with be generated towards the end of the re" +
            "el to ensure easy splicing.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue((int)(0))]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ComponentsPerReel
        {
            get
            {
                // Returns the cached count; the declared range of 0 to 999999 and the default of 0
                // come from attributes on the property.
                return _fieldComponentsPerReel;
            }
            set
            {
                using(new Log4NetRuntimeContextScope("set_int ComponentsPerReel"))
                {
                    // When the value is unchanged, the setter leaves without touching the
                    // transaction, the lock or the server.
                    if (_fieldComponentsPerReel.Equals((System.Int32)value))
                    {
                        // Don't do anything if there's no change.
                        return;
                    }
                    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The setter compares and forwards the value as it is
                                        // given. Example: setting 5000 when the field holds 0
                                        // sends 5000, records 0 for rollback and then stores 5000.
                                        GetChannel().set_ComponentsPerReel_Long(OID_Long, (System.Int32)value);
                                        // The old count is stored under
                                        // PropertyId.ComponentShape_ComponentsPerReel before it is
                                        // overwritten.
                                        RollbackManager.Set((System.Int32)_fieldComponentsPerReel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel, this);
                                        _fieldComponentsPerReel = (System.Int32)value;
                                        
                                        // Reliable connection check successful.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Offline and not initializing: the value waits for a
                                        // later pass while ForceCheckAlive handles the counter.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication and socket failures here leave both the field
                                    // and the rollback record unchanged.
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ComponentShape:int ComponentsPerReel: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit also runs when the loop ends because attempts reached the limit,
                        // not only after break.
                        objTransaction.Commit();
                    }
                }
            }
        }
        #endregion
        #region ValueData MTCAccel
        /// <summary>
        ///Link to the MTCAcceleration, which contains data describing the rate at which levels in a matrix tray changer move vertically and horizontally to facilitate component pick up.
        ///</summary>
        [Documentation("Link to the MTCAcceleration, which contains data describing the rate at which " +
            "levels in a matrix tray changer move vertically and horizontally to facilitate c" +
            "omponent pick up.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MTCAcceleration MTCAccel
        {
            get
            {
                // Read-only composite link, returned from its backing field with no server call.
                return _fieldMTCAccel;
            }
        }
        #endregion
        #region ValueData PickupWaitingTime
        /// <summary>
        ///The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].
        ///</summary>
        [RangeValue(0, 100000)]
        [Documentation("The waiting time (in ms) at the feeder for pickup. This property synchroniz" +
            "es the availability of the component at the feeder with the availability of the" +
            " designated nozzle to pick up the component. Units are in [ms].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue((int)(0))]
        [PropertyStereoType(PropertyType.Primitive)]
        public int PickupWaitingTime
        {
            get
            {
                // Returns the cached wait time; the attributes declare a range of 0 to 100000 and
                // a default of 0.
                return _fieldPickupWaitingTime;
            }
            set
            {
                using(new Log4NetRuntimeContextScope("set_int PickupWaitingTime"))
                {
                    // An unchanged value returns early, so no rollback entry is made.
                    if (_fieldPickupWaitingTime.Equals((System.Int32)value))
                    {
                        // Don't do anything if there's no change.
                        return;
                    }
                    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The server call comes before the rollback record and the
                                        // field write, so a failed call leaves local state as it
                                        // was.
                                        GetChannel().set_PickupWaitingTime_Long(OID_Long, (System.Int32)value);
                                        // The previous wait time is recorded under
                                        // PropertyId.ComponentShape_PickupWaitingTime.
                                        RollbackManager.Set((System.Int32)_fieldPickupWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime, this);
                                        _fieldPickupWaitingTime = (System.Int32)value;
                                        
                                        // Reliable connection check successful.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Without a live or initializing session, the value is not
                                        // sent on this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Non-communication exceptions are logged under this
                                    // property's name and rethrown, skipping Commit.
                                    Logger.DoLog("ComponentShape:int PickupWaitingTime: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        objTransaction.Commit();
                    }
                }
            }
        }
        #endregion
        #region ValueData NozzleCameraRel
        /// <summary>
        ///Associates an appropriate camera(s) with an appropriate nozzle(s).
        ///</summary>
        [Documentation("Associates an appropriate camera(s) with an appropriate nozzle(s).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleCameraRel NozzleCameraRel
        {
            get
            {
                // Read-only composite property; the returned instance is the one held in
                // _fieldNozzleCameraRel.
                return _fieldNozzleCameraRel;
            }
        }
        #endregion
        #region ValueData BlastAirPlacement
        /// <summary>
        ///Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)
        ///</summary>
        [RangeValue(0, 450)]
        [Documentation(@"Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue((int)(150))]
        [PropertyStereoType(PropertyType.Primitive)]
        public int BlastAirPlacement
        {
            get
            {
                // Returns the cached value; the attributes declare a range of 0 to 450 and a
                // default of 150.
                return _fieldBlastAirPlacement;
            }
            set
            {
                using(new Log4NetRuntimeContextScope("set_int BlastAirPlacement"))
                {
                    // Setting 150 when 150 is already stored returns here with no server traffic.
                    if (_fieldBlastAirPlacement.Equals((System.Int32)value))
                    {
                        // Don't do anything if there's no change.
                        return;
                    }
                    using (TransactionScope objTransaction = new TransactionScope(SessionInstance))
                    {
                        int attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Example: changing from 150 to 200 sends 200 here, then
                                        // records 150 for rollback and finally stores 200.
                                        GetChannel().set_BlastAirPlacement_Long(OID_Long, (System.Int32)value);
                                        // The old value is captured under
                                        // PropertyId.ComponentShape_BlastAirPlacement before the
                                        // field changes.
                                        RollbackManager.Set((System.Int32)_fieldBlastAirPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement, this);
                                        _fieldBlastAirPlacement = (System.Int32)value;
                                        
                                        // Reliable connection check successful.
                                        SessionInstance.IsServiceAlive = true;
                                        // The alive flag is set only after a successful write, and
                                        // break then ends the retry loop.
                                        break;
                                    }
                                    else
                                    {
                                        // ForceCheckAlive gets the session and counter when the
                                        // service is marked offline and not initializing.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any other failure is logged and rethrown, skipping Commit,
                                    // so the transaction is disposed without it.
                                    Logger.DoLog("ComponentShape:int BlastAirPlacement: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        objTransaction.Commit();
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
