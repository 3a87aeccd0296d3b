/*
 * Exposes server-side component shape settings as typed properties, each reading or writing one
 * value over the session channel, keyed by this object's OID. Five properties keep a cached field:
 * the getter returns it, and the setter skips unchanged values, sends the new value, records the
 * old one with RollbackManager, then updates the cache. The other five keep no local copy, so
 * every get and set goes to the server and nothing is recorded for rollback. Every setter runs
 * inside a TransactionScope on SessionInstance and uses the same retry loop, with
 * ReliableChannelHelper handling communication errors.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Component shapes describe the properties of a specific component type from a placement perspective.
    /// </summary>
    public sealed partial class ComponentShape : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase {
        
        /// <summary>
        /// Activates a check at the station for to verify that a component with board locks is snapped in correctly. Used in conjunction with SnapInCheckZThreshold.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Activates a check at the station for to verify that a component with board locks is snapped " +
            "in correctly. Used in conjunction with SnapInCheckZThreshold.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CheckBoardLockSnapIn {
            // Returns the cached field without contacting the server, so the value is only as
            // current as the last successful set through this object or whatever filled the field
            // before.
            get {
                return this._fieldCheckBoardLockSnapIn;
            }
            set {
                // Setting the value the cache already holds returns at once, with no transaction,
                // no server call and no rollback entry. For example, assigning true while the
                // field is true does nothing.
                if (this._fieldCheckBoardLockSnapIn.Equals(value)) {
                    return;
                }
                // The using block disposes the scope on every exit path. Commit is reached only
                // when the loop ends without an exception escaping, so a rethrown error leaves the
                // scope uncommitted.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    // Retry loop shared by every accessor in this file. retries starts at 0 and is
                    // passed by ref to the helper calls, so they can advance it. The loop ends
                    // either on the break after a successful server call or once retries reaches
                    // SessionInstance.MaxNumberOfRetryAttempts.
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // A call is attempted only when the service is marked alive, or while
                            // the session is still initializing. In that case the call goes
                            // through even if the service is not yet marked alive.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                // When the service is known to be down, no call is made on this
                                // pass. The helper gets the session and the retry counter, and the
                                // loop then tries again.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The server write comes first. If it throws, the rollback record
                                // and the cache update below are skipped, so the cached field
                                // never holds a value the server did not accept.
                                this.GetChannel().set_CheckBoardLockSnapIn(this.OID, value);
                                // Runs before the assignment on the next line, so the rollback
                                // manager receives the previous value under this property's
                                // PropertyId and can restore it later.
                                this.RollbackManager.Set(this._fieldCheckBoardLockSnapIn, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckBoardLockSnapIn, this);
                                // The cache changes only after the server call and the rollback
                                // record have both succeeded.
                                this._fieldCheckBoardLockSnapIn = value;
                                // A completed call shows the channel works, so the session is
                                // marked alive. Later accessors then skip the liveness check and
                                // call the server directly.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            // Communication and socket failures do not leave the loop. The helper
                            // receives the counter by ref together with the exception and the
                            // session, and the loop then decides by retries whether to try again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            // Any other exception is logged at Error level and rethrown with its
                            // original stack trace. That exits the loop and the using block before
                            // Commit, and leaves the cached field unchanged.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool CheckBoardLockSnapIn: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Also reached when the loop runs out of attempts without a successful call.
                    // In that case the cached field still holds its old value and no rollback
                    // entry was added.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Defines a threshold value for the Z axis in [mm], which is used to verify the correct snap in of a component with board locks.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines a threshold value for the Z axis in [mm], which is used to verify the correct sn" +
            "ap in of a component with board locks.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SnapInCheckZThreshold {
            // Returns the cached millimetre value with no server round trip.
            get {
                return this._fieldSnapInCheckZThreshold;
            }
            set {
                // double.Equals compares exactly. With a cached 0.5, assigning 0.5 returns at
                // once, while 0.5000001 counts as a change and goes to the server. Two NaN values
                // count as equal here, so assigning NaN over NaN does nothing.
                if (this._fieldSnapInCheckZThreshold.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The setter does not check the 0 to 100 range declared by
                                // RangeValue. Whatever double is assigned, for example -1, is sent
                                // to the server as given, and the rest of the setter depends only
                                // on whether that call succeeds.
                                this.GetChannel().set_SnapInCheckZThreshold(this.OID, value);
                                // Records the threshold as it was before this set, so rolling back
                                // restores the earlier value, for example 0.5.
                                this.RollbackManager.Set(this._fieldSnapInCheckZThreshold, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SnapInCheckZThreshold, this);
                                this._fieldSnapInCheckZThreshold = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double SnapInCheckZThreshold: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reached either after a successful write or after the attempts run out. Only
                    // the first case has changed the cached field.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.05)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Distance in Z Direction where the Z Axis targets to drop the component. Used only for" +
            " touchless placement.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double TouchlessPlacementZDistance {
            // Returns the cached drop distance. The getter makes no server call and no range
            // check.
            get {
                return this._fieldTouchlessPlacementZDistance;
            }
            set {
                // Uses the same exact double comparison as the threshold above. Writing the cached
                // 0.05 again is a no-op, while any other bit pattern counts as a change.
                if (this._fieldTouchlessPlacementZDistance.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The value is sent as is, with no check against the -100 to 100
                                // range declared on the property. Negative distances are allowed
                                // by that declared range.
                                this.GetChannel().set_TouchlessPlacementZDistance(this.OID, value);
                                this.RollbackManager.Set(this._fieldTouchlessPlacementZDistance, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TouchlessPlacementZDistance, this);
                                // The cache is updated only after both the server call and the
                                // rollback record succeed, which keeps the cache in step with what
                                // the server accepted.
                                this._fieldTouchlessPlacementZDistance = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double TouchlessPlacementZDistance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit happens outside the retry loop, so one transaction covers all
                    // attempts of a single assignment.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Special settings for the placement force.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting.Standard)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Special settings for the placement force.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting PlacementForceSetting {
            // Returns the cached enum value without contacting the server.
            get {
                return this._fieldPlacementForceSetting;
            }
            set {
                // Enum Equals compares the underlying values, so assigning the member already
                // cached skips the transaction and the server call.
                if (this._fieldPlacementForceSetting.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The channel takes the enum as its underlying int. The cast
                                // passes the numeric value through unchecked, so an undefined
                                // value produced by casting an int to the enum is sent to the
                                // server unchanged.
                                this.GetChannel().set_PlacementForceSetting_Int(this.OID, ((int)(value)));
                                // The rollback manager stores the enum value itself, not the int
                                // sent over the channel.
                                this.RollbackManager.Set(this._fieldPlacementForceSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementForceSetting, this);
                                this._fieldPlacementForceSetting = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            // A failure here is logged and rethrown, which leaves both the cached
                            // enum and the rollback manager untouched.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.PlacementForceSetting PlacementForceSetting: Got excep" +
                                    "tion!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit sits after the loop, following the same transaction pattern as the
                    // other cached setters.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines the force which is used to pickup components
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting.Standard)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the force which is used to pickup components")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting PickupForceSetting {
            // Returns the cached pickup force setting without a server round trip.
            get {
                return this._fieldPickupForceSetting;
            }
            set {
                // An unchanged enum value returns before any transaction is opened.
                if (this._fieldPickupForceSetting.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // Sent as its underlying int, like PlacementForceSetting, and with
                                // the same unchecked cast.
                                this.GetChannel().set_PickupForceSetting_Int(this.OID, ((int)(value)));
                                // Must stay before the assignment below, because it captures the
                                // previous value for rollback.
                                this.RollbackManager.Set(this._fieldPickupForceSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForceSetting, this);
                                this._fieldPickupForceSetting = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:ProxyBizTypes.PickupForceSetting PickupForceSetting: Got excep" +
                                    "tion!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Rethrowing with a bare throw keeps the original stack trace. The
                            // using block then disposes the scope without committing.
                            throw;
                        }
                    }
                    // Commit runs after every exit from the loop except an exception escaping it.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines if the component shape should be picked up with low force.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the component shape should be picked up with low force.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool PickupWithLowForce {
            // Reads live from the server on every access, because this property has no cached
            // field. Each read therefore costs a round trip, and it can fail or retry like a
            // write.
            get {
                // Stays false when the loop ends without a successful call, for example once the
                // attempts are used up. Callers then see false whether or not the server holds
                // that value.
                bool value = default(bool);
                int retries = 0;
                // Same retry pattern as the setters, but with no TransactionScope, because a read
                // changes nothing to commit.
                while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else {
                            // A successful read also marks the service alive. A getter can
                            // therefore recover the alive state for the session as well as a
                            // setter can.
                            value = this.GetChannel().get_PickupWithLowForce(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Unexpected read failures are logged and rethrown, so the caller gets the
                        // exception instead of the default false.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Holds the server's answer after a break, or the default false when no attempt
                // succeeded.
                return value;
            }
            set {
                // Unlike the cached setters, this one has no equality check and no rollback
                // record. Every assignment, even of an unchanged value, opens a transaction and
                // calls the server.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // With no local field to update, a successful call here only marks
                                // the service alive.
                                this.GetChannel().set_PickupWithLowForce(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool PickupWithLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // After this commit, a later read of the property asks the server again
                    // instead of reading a stored copy.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Like the other Model(false) properties in this file, it keeps no cached field. Reads and
        /// writes always go to the server, and writes are not recorded for rollback.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsVacuumCheck {
            // Each read is a server call and falls back to false if no attempt succeeds.
            get {
                bool value = default(bool);
                int retries = 0;
                while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else {
                            // Runs only when the service is alive or the session is initializing.
                            // Otherwise this pass goes to ForceCheckAlive instead.
                            value = this.GetChannel().get_IsVacuumCheck(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Logged with the getter's label, which is the same text the setter uses.
                        // The log line alone therefore does not show whether a read or a write
                        // failed.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value;
            }
            set {
                // Always opens a transaction and calls the server, even when the new value matches
                // the server's value, because nothing local is compared first.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // No RollbackManager.Set follows this write, so this property's
                                // changes are not recorded for rollback the way the cached
                                // properties are.
                                this.GetChannel().set_IsVacuumCheck(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop, also when the attempts ran out without the write
                    // reaching the server.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// A live property with no cached field, read and written the same way as IsVacuumCheck.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsVacuumCheckOverPosition {
            // Each read asks the server afresh. Two reads in a row can differ if the server value
            // changed between them.
            get {
                bool value = default(bool);
                int retries = 0;
                while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else {
                            // The returned value is assigned to the local variable, and the break
                            // skips any further attempts.
                            value = this.GetChannel().get_IsVacuumCheckOverPosition(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value;
            }
            set {
                // There is no equality shortcut here, so assigning the same value twice makes two
                // server writes inside two separate transactions.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The only effects of this write are on the server and on the
                                // session's alive flag.
                                this.GetChannel().set_IsVacuumCheckOverPosition(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsVacuumCheckOverPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit ends the transaction opened for this one write.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Another live, uncached property. There is no Documentation or DefaultValue attribute, so
        /// its meaning comes only from the server side.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsAutoCorrection {
            // Returns false when every attempt fails without an unexpected exception, so a failed
            // read looks the same as a false value.
            get {
                bool value = default(bool);
                int retries = 0;
                while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else {
                            // A read call on the channel, keyed by OID like every other call in
                            // this file.
                            value = this.GetChannel().get_IsAutoCorrection(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Other exceptions skip the retry loop entirely and reach the caller after
                        // being logged.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value;
            }
            set {
                // The write is not checked against the current value and not recorded with the
                // RollbackManager.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // If this call throws a communication or socket error, the loop
                                // goes around again and may send the same value once more.
                                this.GetChannel().set_IsAutoCorrection(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsAutoCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop, as in every setter in this file.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The last live, uncached property. It behaves the same way as the other Model(false)
        /// members above.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool IsEnableCentering {
            // Each access is a full server read with retries, so reading in a tight loop
            // multiplies round trips.
            get {
                bool value = default(bool);
                int retries = 0;
                while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                        }
                        else {
                            // Marks the service alive on success, the same as every other accessor
                            // in this file.
                            value = this.GetChannel().get_IsEnableCentering(this.OID);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Holds the default false if the loop exhausted its attempts without a successful
                // read.
                return value;
            }
            set {
                // Opens its own transaction for each assignment, with no local state to update or
                // roll back.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int retries = 0;
                    while (retries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retries);
                            }
                            else {
                                // The only place this property's new value goes. No cached copy
                                // exists to keep in step with the server.
                                this.GetChannel().set_IsEnableCentering(this.OID, value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool IsEnableCentering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit closes the transaction after the retry loop ends without an exception
                    // escaping it.
                    transactionScope.Commit();
                }
            }
        }
        
    }
}

#pragma warning restore 1591
