/*
 * Keeps a client-side tray reserve type in step with a remote service, reached through GetChannel
 * and addressed by the object's OID_Long. Reload and ReloadInitialize fetch the whole state with
 * LoadNi_Long and apply it through LoadData. The three enum property setters each push one value
 * and then update the local field. The private On... handlers each forward one list or dictionary
 * change to the matching channel call. Every write runs inside a TransactionScope on the shared
 * SessionInstance and holds LockObject around the channel call; the retrying paths share the
 * session's IsServiceAlive and IsInitializing flags and its MaxNumberOfRetryAttempts limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    
    /// <summary>Predefined types of tray reserves.</summary>
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {
        #region Methods
        #region Loader
        #region ReloadInitialize
        /// <summary>Do a ReloadInitialize-Call (no service-availability check, not locked)</summary>
        internal override void ReloadInitialize()
        {
            // Unlike Reload, this path makes exactly one attempt with no liveness check. Any
            // exception, communication errors included, is logged and rethrown, so the caller sees
            // the failure directly.
            try
            {
                lock (this.LockObject)
                {
                    // Fetching and applying the state both happen while LockObject is held, so
                    // other code that locks the same object cannot interleave with the load.
                    var dataType = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(dataType);

                    // A successful load shows the service responds, so the session-wide flag is
                    // set back to true. The retry loops in Reload and the setters read this flag.
                    this.SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("TrayReserveType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ReloadInitialize
        
        #region Reload
        /// <summary>Implements loading pattern with Load()-call (NI-version). Do a load per "optimistic concurrency" pattern.</summary>
        public override void Reload()
        {
            // i counts attempts. It is passed by reference to the ReliableChannelHelper calls, so
            // those calls can change how many passes of the loop remain.
            int i = 0;
            lock (this.LockObject)
            {
                // The loop runs while i is below MaxNumberOfRetryAttempts. If it ends that way,
                // the method returns without loading and without throwing. For example, with a
                // limit of 3 and a helper that raises i by one per failure, three failed passes in
                // a row leave the object's data as it was.
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing, this
                        // pass only waits for liveness and does not call the service. While
                        // IsInitializing is set, the load is attempted whatever the alive flag
                        // says.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Wait for service being alive again
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else
                        {
                            var dataType = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(dataType);

                            this.SessionInstance.IsServiceAlive = true;
                            // This is the only success exit; leaving the lock statement by return
                            // releases LockObject.
                            return; // finally exit point
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // Communication and socket failures go to the helper together with the
                        // counter and the session, and are not rethrown here, so the loop
                        // continues with its next pass.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception ends the retry loop at once: it is logged with the
                        // method name and rethrown unchanged.
                        Logger.DoLog("TrayReserveType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion Reload
        #endregion Loader
        
        #region Assigner Fiducials

        /// <summary>
        /// Sends an item added to Fiducials to the service, identified by the Fiducial's OID_Long.
        /// result is never reassigned, so this handler returns -1. The cast throws
        /// InvalidCastException if args.Item is not a Fiducial.
        /// </summary>
        private System.Int64 OnFiducialsAdding(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            // The scope opens before validation, so a validation exception leaves through the
            // using block's Dispose without reaching Commit.
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                // The added item is checked against this object's session before anything is sent
                // to the service.
                ValidateObjectSessionInstances(args.Item);
                    
                lock (this.LockObject)
                {
                    this.GetChannel().FiducialsAdd_Long(this.OID_Long, ((Fiducial)args.Item).OID_Long);
                    
                }

                // Commit is reached only after the channel call returns normally. An exception
                // from that call skips this line and the scope is disposed uncommitted.
                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Removal is sent by position, not by OID. The index comes from the local Fiducials list,
        /// so it identifies the right entry only while the item is still in that list. This handler
        /// also returns -1.
        /// </summary>
        private System.Int64 OnFiducialsRemoving(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().FiducialsRemove_Long(this.OID_Long, this.Fiducials.IndexOf((Fiducial)args.Item));
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// No item data from args is needed; the service is told to empty this object's whole
        /// fiducial collection.
        /// </summary>
        private System.Int64 OnFiducialsClearing(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().FiducialsClear_Long(this.OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Value1 and Value2 are passed through unchanged as the two positions to exchange. For
        /// example, swapping entries 0 and 2 sends (OID_Long, 0, 2). No local bounds check is made
        /// first.
        /// </summary>
        private System.Int64 OnFiducialsSwapping(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().FiducialsSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// The two values from args are forwarded in the order args gives them, as the channel's
        /// position arguments. The local list is not consulted.
        /// </summary>
        private System.Int64 OnFiducialsMoving(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().FiducialsMove_Long(this.OID_Long, args.Value1, args.Value2);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }
        #endregion Assigner Fiducials

        #region Assigner PickUpPlaceRules

        /// <summary>
        /// Keys here are pairs of an OperatorPickUpPlaceY and a double, and values are doubles. For
        /// key (op, 2.5) and value 1.0, the service receives (OID_Long, (int)op, 2.5, 1.0). Unlike
        /// the list handlers, this one returns the service's return value as its result.
        /// </summary>
        private System.Int64 OnPickUpPlaceYRulesAdding(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                // args.Key must be exactly this KeyValuePair type; unboxing any other key throws
                // InvalidCastException before the lock is taken.
                var kvp = (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, System.Double>)args.Key;
                lock (this.LockObject)
                {
                    result = this.GetChannel().PickUpPlaceYRules_IntAdd2_Long(this.OID_Long, (int)kvp.Key, kvp.Value, (System.Double)args.Value);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// A rule is identified by both parts of its key; the stored double value is not sent. The
        /// result stays -1.
        /// </summary>
        private System.Int64 OnPickUpPlaceYRulesRemoving(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                var kvp = (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, System.Double>)args.Key;
                lock (this.LockObject)
                {
                    this.GetChannel().PickUpPlaceYRules_IntRemove_Long(this.OID_Long, (int)kvp.Key, kvp.Value);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Removes every pick-up/place rule of this object on the service in one call, without
        /// looking at args.
        /// </summary>
        private System.Int64 OnPickUpPlaceYRulesClearing(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().PickUpPlaceYRules_IntClear_Long(this.OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }
        #endregion Assigner PickUpPlaceRules

        #region Assigner Comments

        /// <summary>
        /// The key is cast to int and the value to string before sending. As with rule adds, the
        /// channel's return value becomes the result rather than -1.
        /// </summary>
        private System.Int64 OnCommentsAdding(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    result = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (System.String)args.Value);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Only the int key is sent; the stored text is not needed to remove an entry.
        /// </summary>
        private System.Int64 OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Empties all comments of this object on the service with a single call keyed by OID_Long.
        /// </summary>
        private System.Int64 OnCommentsClearing(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().CommentsClear_Long(this.OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }
        #endregion Assigner Comments

        #region Assigner AssignedTrayFeederTypes

        /// <summary>
        /// Both the feeder type key and the TrayFeederAssignment value are checked against the
        /// session, and both are sent by their OID_Long. The key is cast to the IFeederType
        /// interface, so any implementation of it is accepted.
        /// </summary>
        private System.Int64 OnAssignedTrayFeederTypesAdding(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                    
                lock (this.LockObject)
                {
                    this.GetChannel().AssignedTrayFeederTypesAdd_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType)args.Key).OID_Long, ((TrayFeederAssignment)args.Value).OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Removal uses only the key's OID_Long; the assignment object stored as the value is not
        /// referenced.
        /// </summary>
        private System.Int64 OnAssignedTrayFeederTypesRemoving(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().AssignedTrayFeederTypesRemove_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType)args.Key).OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Clears every feeder type assignment of this object on the service; args is not read.
        /// </summary>
        private System.Int64 OnAssignedTrayFeederTypesClearing(Object sender, DictionaryChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().AssignedTrayFeederTypesClear_Long(this.OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }
        #endregion Assigner AssignedTrayFeederTypes

        #region Assigner ExternalLinks

        /// <summary>
        /// Follows the Fiducials add: the new ExternalLink is checked against the session and sent
        /// by its OID_Long, and the handler returns -1.
        /// </summary>
        private System.Int64 OnExternalLinksAdding(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                    
                lock (this.LockObject)
                {
                    this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// As with Fiducials, the removed link is sent as its current index in the local
        /// ExternalLinks list, so the lookup depends on the item still being present.
        /// </summary>
        private System.Int64 OnExternalLinksRemoving(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// Empties this object's external links on the service in one call.
        /// </summary>
        private System.Int64 OnExternalLinksClearing(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// The two positions from args go to the service unchanged, in the order given.
        /// </summary>
        private System.Int64 OnExternalLinksSwapping(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }

        /// <summary>
        /// The two values from args are forwarded as given; no check against the local
        /// ExternalLinks count is made here.
        /// </summary>
        private System.Int64 OnExternalLinksMoving(Object sender, ListChangeArgs args)
        {
            System.Int64 result = -1;
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                    
                lock (this.LockObject)
                {
                    this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                    
                }

                transactionScope.Commit();
            }
            return result;
        }
        #endregion Assigner ExternalLinks

        #region Modifier
        
        // Write-access to a simple type (non color) with no constraints
        /// <summary>Read-only. Categorization of feeder types that subdivides SubClass.</summary>
        [System.ComponentModel.DefaultValueAttribute(ReserveSpecies.Undefined)]
        [Documentation(@"Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public ReserveSpecies Species
        {
            // Returns the locally cached value; reading it makes no service call.
            get
            {
                return this._fieldSpecies;
            }
            set {
                // Writes to resource objects are ignored. The setter logs a warning and returns,
                // leaving both the local value and the service untouched.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.Species: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Assigning the current value returns early, so a write that changes nothing opens
                // no transaction, takes no lock and makes no service call.
                if(this._fieldSpecies.Equals(value)) {
                return;
            }
            
            // Add a new transaction
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                
                    // The counter and loop follow the same rules as in Reload. Here a successful
                    // pass leaves with break instead of return, so the transaction can still be
                    // committed after the loop.
                    int i = 0;
                    lock (this.LockObject)
                    {
                        // Handle call to .NET WCF service with reliable channel re-try
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait for service being alive again ...
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                }
                                // Safety net in case set-call is done during initialization, which might lead to an infinite loop!
                                else
                                {
                                    // Order matters. The service is updated first, then the old
                                    // value goes to RollbackManager, and only then is the field
                                    // overwritten. If the service call throws, neither the
                                    // rollback entry nor the field change happens.
                                    GetChannel().set_Species_Int_Long(this.OID_Long, (int) value);
                                    // The value recorded here is the one from before the change.
                                    // Moving this line below the assignment would record the new
                                    // value instead.
                                    RollbackManager.Set(this._fieldSpecies, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_Species, this);
                                    
                                    this._fieldSpecies = value;
                                    
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                // Other exceptions are logged and rethrown. This leaves both the
                                // loop and the using block before Commit, so the transaction is
                                // not committed.
                                Logger.DoLog("TrayReserveType:ProxyBizTypes.ReserveSpecies Species: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commit runs whenever the loop exits normally, including when the retry limit
                    // ends it without a successful break.
                    transactionScope.Commit();
                }
                }
            }
        
        // Read-access to List
        /// <summary>Read only. Link to system-defined collection of fiducials (track-teaching or feeder).</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Documentation(@"Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [Model(true)]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            get
            {
                // There is no setter, so the collection can only be changed through the ListProxy
                // instance held in the field.
                return this._fieldFiducials;
            }
        }
        // Read-access to composite object
        /// <summary>Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Documentation(@"Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public ReceptacleMatrix ReceptacleMatrix
        {
            get
            {
                // The composite object is exposed as the instance held in the field; there is no
                // setter to replace it.
                return this._fieldReceptacleMatrix;
            }
        }
        
        // Write-access to a simple type (non color) with no constraints
        /// <summary>Rules required to pickup and place components based on their length (Y dimensions).</summary>
        [System.ComponentModel.DefaultValueAttribute(PickUpPlaceY.Undefined)]
        [Documentation(@"Rules required to pickup and place components based on their length (Y dimensions).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public PickUpPlaceY PickUpPlaceY
        {
            get
            {
                return this._fieldPickUpPlaceY;
            }
            set {
                // Follows the Species setter step for step, with its own log text, channel method
                // and PropertyId.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.PickUpPlaceY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Writing the current value returns early, with no transaction or service call.
                if(this._fieldPickUpPlaceY.Equals(value)) {
                return;
            }
            
            // Add a new transaction
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                
                    int i = 0;
                    lock (this.LockObject)
                    {
                        // Handle call to .NET WCF service with reliable channel re-try
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait for service being alive again ...
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                }
                                // Safety net in case set-call is done during initialization, which might lead to an infinite loop!
                                else
                                {
                                    // (int) value sends the enum's underlying number to the
                                    // service, while the local field keeps the enum itself. As
                                    // with Species, the rollback entry is recorded before the
                                    // field is overwritten.
                                    GetChannel().set_PickUpPlaceY_Int_Long(this.OID_Long, (int) value);
                                    RollbackManager.Set(this._fieldPickUpPlaceY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceY, this);
                                    
                                    this._fieldPickUpPlaceY = value;
                                    
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceY PickUpPlaceY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful break or after the retry limit runs out. An
                    // exception rethrown from the loop skips it.
                    transactionScope.Commit();
                }
                }
            }
        // Read-access to dictionary
        /// <summary>Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Documentation(@"Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
        [Model(true)]
        [CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token1)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token2)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token3)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, System.Double>, System.Double> PickUpPlaceYRules
        {
            get
            {
                // Returns the dictionary proxy held in the field. Its keys pair an operator with a
                // double, which matches the three CollectionType parts declared above.
                return this._fieldPickUpPlaceYRules;
            }
        }
        
        // Write-access to a simple type (non color) with no constraints
        /// <summary>Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.</summary>
        [System.ComponentModel.DefaultValueAttribute(UsersFirstReceptacle.Undefined)]
        [Documentation(@"Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public UsersFirstReceptacle UsersFirstReceptacle
        {
            get
            {
                return this._fieldUsersFirstReceptacle;
            }
            set {
                // Same guard as the other setters: writes to resource objects are only logged and
                // then ignored.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.UsersFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                // Unchanged values return early, so no round trip to the service is made.
                if(this._fieldUsersFirstReceptacle.Equals(value)) {
                return;
            }
            
            // Add a new transaction
            using (var transactionScope = new TransactionScope(this.SessionInstance))
            {
                
                    int i = 0;
                    lock (this.LockObject)
                    {
                        // Handle call to .NET WCF service with reliable channel re-try
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Wait for service being alive again ...
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                }
                                // Safety net in case set-call is done during initialization, which might lead to an infinite loop!
                                else
                                {
                                    // Sent as int through its own channel method. Rollback and
                                    // field update follow in the same order as in Species, so a
                                    // failed service call leaves the old value in place.
                                    GetChannel().set_UsersFirstReceptacle_Int_Long(this.OID_Long, (int) value);
                                    RollbackManager.Set(this._fieldUsersFirstReceptacle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_UsersFirstReceptacle, this);
                                    
                                    this._fieldUsersFirstReceptacle = value;
                                    
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Logger.DoLog("TrayReserveType:ProxyBizTypes.UsersFirstReceptacle UsersFirstReceptacle: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commits whether the loop ended with a successful break or by running out of
                    // attempts.
                    transactionScope.Commit();
                }
                }
            }
        #endregion Modifier
        #endregion Methods
    }
}
