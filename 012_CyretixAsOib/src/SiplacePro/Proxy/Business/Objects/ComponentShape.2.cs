/*
 * Keeps a client-side ComponentShape in step with its server object over a service channel, so
 * that every change is sent to the server before it is applied locally. ReloadInitialize and
 * Reload fetch the server record by OID_Long and pass it to LoadData. The private
 * On…Adding/Removing/Clearing/Swapping/Moving handlers forward collection edits to matching
 * channel calls. The scalar setters send the new value, record the old one with RollbackManager,
 * and then update the backing field. Each write runs inside a TransactionScope on the shared
 * SessionInstance, whose IsServiceAlive flag the retry loops read and set.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Implements the <see cref="ComponentShape"/> class itself, which provides a client
    /// side proxy to the SiPlace Server platform.
    /// </summary>
    public sealed partial class ComponentShape : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {

        /// <summary>
        /// Reloads object from WCF service.
        /// </summary>
        internal override void ReloadInitialize() {
            // Single-shot load used during initialization: unlike Reload it has no retry loop and
            // no IsServiceAlive check, so any failure is logged and propagates to the caller.
            try {
                // The server copy is fetched by this proxy's OID_Long; the returned contract
                // object is the only source LoadData receives.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape res = this.GetChannel().LoadNi_Long(this.OID_Long);
                // LoadData runs only after a successful fetch, so a failed call leaves the current
                // field values unchanged.
                this.LoadData(res);
                // A successful round trip is taken as proof the service is reachable, which lets
                // later retry loops skip the liveness check.
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (System.Exception exc) {
                // `throw;` keeps the original stack trace, so callers see the service failure
                // itself and not a wrapped one.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Reloads object from WCF service.
        /// </summary>
        public override void Reload() {
            // Retry counter shared by reference with ReliableChannelHelper, which advances it on
            // liveness checks and communication errors and so decides how many passes this loop
            // gets.
            int retryCount = 0;
            // The loop ends either through the break after a successful load or once retryCount
            // reaches MaxNumberOfRetryAttempts. If that maximum is 0 the body never runs and
            // nothing is reloaded. For example, with a maximum of 3, a CommunicationException on
            // the first pass goes to HandleCommunicationError with retryCount 0, and the loop
            // tries again as long as the count stays below 3.
            while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                try {
                    // When the session already knows the service is down and is not initializing,
                    // no load is attempted on this pass. The helper probes the service first, and
                    // the next pass tries again if the flag has been restored. During
                    // initialization the load goes ahead even when the service is flagged dead.
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        // No break follows, so after the check the loop goes around again and
                        // re-tests retryCount and IsServiceAlive.
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                    }
                    else {
                        // Same fetch as ReloadInitialize; it is reached only when the service is
                        // believed alive or the session is initializing.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape res = this.GetChannel().LoadNi_Long(this.OID_Long);
                        this.LoadData(res);
                        // Marks the service alive again after a success, so a flag set to false by
                        // an earlier error is cleared before leaving the loop.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc) {
                    // Channel and socket failures are treated as transient. They are handed to the
                    // helper, which updates retryCount and the session state, and they are not
                    // rethrown here, so the loop can retry.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                }
                catch (System.Exception exc) {
                    // Any other exception is not retried; it is logged and rethrown at once,
                    // ending the loop.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards an entry added to ReserveTypes to the server. The key, an IReserveType, and the
        /// value, a FeederOffset, are both sent as OIDs. The method returns -1, because
        /// transactionOID is never reassigned in this handler.
        /// </summary>
        private long OnReserveTypesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            // Starts at -1 and stays there; only the comment-add handler fills this variable from
            // the channel.
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Both key and value are checked against this object's session before any server
                // call, so objects from another session are caught while the transaction is still
                // open.
                this.ValidateObjectSessionInstances(args.Key);
                this.ValidateObjectSessionInstances(args.Value);
                // The key is cast to ObjectBase to reach OID_Long, since IReserveType does not
                // expose it. An IReserveType that is not an ObjectBase would throw
                // InvalidCastException here, before Commit.
                this.GetChannel().ReserveTypesAdd_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(args.Key)).OID_Long, ((FeederOffset)(args.Value)).OID_Long);
                ts.Commit();
            }
            // The business-rule check runs only after the transaction has been disposed. If the
            // channel call throws, the check is never reached.
            OnReserveTypesAddingBusinessRuleCheck(args);
            // Always -1 for this handler.
            return transactionOID;
        }
        
        /// <summary>
        /// Removes a ReserveTypes entry on the server by its key's OID only; the FeederOffset value
        /// is not sent.
        /// </summary>
        private long OnReserveTypesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The same ObjectBase cast as in the add handler is used to reach the key's OID.
                this.GetChannel().ReserveTypesRemove_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(args.Key)).OID_Long);
                ts.Commit();
            }
            // Runs after commit, mirroring the add handler, so the rule check sees the server
            // change already made.
            this.OnReserveTypesRemovingBusinessRuleCheck(args);
            return transactionOID;
        }
        
        /// <summary>
        /// Clears every reserve-type entry of this shape with one channel call; the args are not
        /// read.
        /// </summary>
        private long OnReserveTypesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Only this shape's OID is sent, so the server decides which entries go; no
                // per-entry rule check follows.
                this.GetChannel().ReserveTypesClear_Long(this.OID_Long);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Comments are keyed by int and hold string values. This is the only handler here that
        /// returns the channel's result as its transaction OID.
        /// </summary>
        private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // CommentsAdd2_Long returns a long that becomes this handler's result; the casts
                // throw if the key is not an int or the value is not a string.
                transactionOID = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)(args.Key), (string)(args.Value));
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Removes a comment on the server by its int key alone.
        /// </summary>
        private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The unboxing cast requires args.Key to be a boxed int; any other type throws
                // before the server is called.
                this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)(args.Key));
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Clears all comments on the server for this shape; no key or value is used.
        /// </summary>
        private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().CommentsClear_Long(this.OID_Long);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Forwards a link appended to ExternalLinks, identified by its OID, after a session check.
        /// </summary>
        private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The item must belong to this object's session before the server is asked to link
                // it.
                this.ValidateObjectSessionInstances(args.Item);
                // Only the OID is sent, so the server links to its own copy of the ExternalLink;
                // the position in the list is not passed.
                this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)(args.Item)).OID_Long);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Unlike the add handler, removal identifies the link by its position in ExternalLinks and
        /// not by its OID.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The server receives the index that IndexOf finds at call time, so the item must
                // still be in ExternalLinks when this runs, or the server is sent a different
                // position.
                this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, ExternalLinks.IndexOf(((ExternalLink)(args.Item))));
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Clears all external links on the server in one call, ignoring args.
        /// </summary>
        private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Swaps two list positions on the server; Value1 and Value2 are passed through unchanged
        /// as the positions.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // No bounds check is made here; the server receives the two positions exactly as
                // the list raised them.
                this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// Moves a link on the server from one position to another, using the same Value1/Value2
        /// pair as swapping.
        /// </summary>
        private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long transactionOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The two values are sent in the order given, so their meaning (source, then
                // target) is whatever the list's change args carry.
                this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                ts.Commit();
            }
            return transactionOID;
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(16386)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns bit-packed values corresponding to t_HandlingInfo constants  (View them in VB's object browser), which affect how the component associated with the component shape will be picked and placed.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int HandlingInfo {
            // Returns the cached value last loaded or set locally; no server call is made on read.
            get {
                return this._fieldHandlingInfo;
            }
            // Writes go to the server first, and the local field changes only once that call
            // succeeds.
            set {
                // Setting the current value returns at once, without opening a transaction or
                // touching the server; for example, setting 16386 while the field holds 16386 does
                // nothing.
                if (this._fieldHandlingInfo.Equals(value))
                    return;
                // The whole retry loop runs inside one transaction scope, so every attempt belongs
                // to the same transaction and Commit runs once after the loop.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    // Same retry contract as Reload: the loop leaves through break on success,
                    // through a rethrown non-communication exception, or when retryCount reaches
                    // the session maximum.
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            // When the service is flagged down outside initialization, this pass
                            // only probes liveness, and the write is attempted on a later pass.
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // The server write comes first, so a failure here leaves both the
                                // rollback record and the local field unchanged.
                                this.GetChannel().set_HandlingInfo_Long(OID_Long, value);
                                // The old value is recorded for undo before the field is
                                // overwritten; swapping these two lines would record the new value
                                // instead.
                                this.RollbackManager.Set(this._fieldHandlingInfo, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_HandlingInfo, this);
                                // The backing field is updated only after both the server write
                                // and the rollback record have succeeded.
                                this._fieldHandlingInfo = value;
                                // A successful write also clears any earlier "service down" state
                                // for the session.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            // Transient channel errors are absorbed and counted through
                            // retryCount, and the setter tries again if attempts remain.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            // Other failures leave the loop by rethrowing, so the scope is
                            // disposed without Commit being called.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int HandlingInfo: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commit is reached after any normal loop exit, including when retries run out
                    // without a successful write.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A Device Independent Package Form, which defines the geometry of a component.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public DIPF DIPF {
            // Composite child object; it is exposed read-only, so the reference itself cannot be
            // replaced through this property.
            get {
                return this._fieldDIPF;
            }
        }
        
        /// <summary>
        /// Gets <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType"/> and <see cref="FeederOffset"/> collection collection.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("IReserveType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ReserveTypeCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FeederOffset", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ReserveTypeCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset> ReserveTypes {
            // Edits to this dictionary are forwarded by the ReserveTypes handlers above, so the
            // returned instance, not a copy, has to be used for changes to reach the server.
            get {
                return this._fieldReserveTypes;
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Associates an appropriate camera(s) with an appropriate nozzle(s).")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public NozzleCameraRel NozzleCameraRel {
            // Read-only composite link, returned from the field without a server call.
            get {
                return this._fieldNozzleCameraRel;
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 999999)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sets the number of components per reel to support splice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ComponentsPerReel {
            get {
                return this._fieldComponentsPerReel;
            }
            set {
                // Unchanged values skip the server round trip; for example, setting 0 while the
                // field is already 0 returns at once.
                if (this._fieldComponentsPerReel.Equals(value))
                    return;
                // Same pattern as HandlingInfo: one transaction around the retry loop, and one
                // Commit after it.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // For example, changing from 0 to 500 sends 500 to the server
                                // first.
                                this.GetChannel().set_ComponentsPerReel_Long(OID_Long, value);
                                // Records the old value 0 under the ComponentsPerReel property id,
                                // so an undo can restore it.
                                this.RollbackManager.Set(this._fieldComponentsPerReel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel, this);
                                // Only now does the getter start returning 500.
                                this._fieldComponentsPerReel = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int ComponentsPerReel: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commits the transaction that holds this write, after the loop has finished.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to the MTCAcceleration, which contains data describing the rate at which levels in a matrix tray changer move vertically and horizontally to facilitate component pick up.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public MTCAcceleration MTCAccel {
            // Composite link to the acceleration data, returned as cached.
            get {
                return this._fieldMTCAccel;
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [System.ComponentModel.DefaultValueAttribute(150)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BlastAirPlacement {
            get {
                return this._fieldBlastAirPlacement;
            }
            // Same send-record-assign order as the other scalar setters, under this property's id.
            set {
                if (this._fieldBlastAirPlacement.Equals(value))
                    return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // The value is sent as given; for example, 200 goes to the server
                                // unchanged, and the local field still holds the old value at this
                                // point.
                                this.GetChannel().set_BlastAirPlacement_Long(OID_Long, value);
                                // The old value, for example the default 150, is saved for undo
                                // before being replaced.
                                this.RollbackManager.Set(this._fieldBlastAirPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement, this);
                                this._fieldBlastAirPlacement = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int BlastAirPlacement: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
      
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int PickupWaitingTime {
            get {
                return this._fieldPickupWaitingTime;
            }
            // Follows the shared pattern: equality short-circuit, transaction, retry loop, then
            // Commit.
            set {
                if (this._fieldPickupWaitingTime.Equals(value))
                    return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // A channel failure here skips the next two lines, so rollback and
                                // the field stay as they were.
                                this.GetChannel().set_PickupWaitingTime_Long(OID_Long, value);
                                // Records the previous waiting time before the field is replaced.
                                this.RollbackManager.Set(this._fieldPickupWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime, this);
                                this._fieldPickupWaitingTime = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PickupWaitingTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// No description has been provided for this property.
        /// </summary>        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [System.ComponentModel.DefaultValueAttribute(150)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BlastAirPutdown {
            get {
                return this._fieldBlastAirPutdown;
            }
            // Same pattern as BlastAirPlacement, with its own channel setter and rollback property
            // id.
            set {
                if (this._fieldBlastAirPutdown.Equals(value))
                    return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // The server write must succeed before any local state changes.
                                this.GetChannel().set_BlastAirPutdown_Long(OID_Long, value);
                                this.RollbackManager.Set(this._fieldBlastAirPutdown, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPutdown, this);
                                this._fieldBlastAirPutdown = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int BlastAirPutdown: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// No description has been provided for this property.
        /// </summary>        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int PlaceWaitingTime {
            get {
                return this._fieldPlaceWaitingTime;
            }
            // Same pattern as PickupWaitingTime, with its own channel setter and rollback property
            // id.
            set {
                if (this._fieldPlaceWaitingTime.Equals(value))
                    return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retryCount = 0;
                    while ((retryCount < ((long)(this.SessionInstance.MaxNumberOfRetryAttempts)))) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else {
                                // For example, changing from 0 to 50 sends 50 first; the getter
                                // still returns 0 until this call succeeds.
                                this.GetChannel().set_PlaceWaitingTime_Long(OID_Long, value);
                                this.RollbackManager.Set(this._fieldPlaceWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlaceWaitingTime, this);
                                this._fieldPlaceWaitingTime = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, this.SessionInstance);
                        }
                        catch (System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlaceWaitingTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // One Commit covers this property's write, after the retry loop ends.
                    ts.Commit();
                }
            }
        }
    }
}
#pragma warning restore 1591
