/*
 * Forwards edits of a Panel proxy to a service channel and keeps local copies of the values in
 * fields. Three private handlers pass clear, swap and move operations on the polygon point list to
 * the channel, each inside a transaction scope and under LockObject. The scalar setters all follow
 * one pattern: return early when the value is unchanged, open a transaction scope, lock
 * LockObject, then loop up to SessionInstance.MaxNumberOfRetryAttempts. Each pass either
 * reconnects when the session is marked dead, or writes to the server, hands the old value to
 * RollbackManager, updates the field and marks the service alive. ChildPanels, FiducialList and
 * PolygonPoints only return their stored objects.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    public sealed partial class Panel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// OnPolygonPointsClearing is called after PolygonPoints was changed
        /// </summary>
        private long OnPolygonPointsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            // The scope is labelled with this handler's name and is disposed when the method
            // returns or throws, so it spans both the channel call and the commit.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnPolygonPointsClearing")) {
                // No later statement changes LRetVal, so every normal return from this handler
                // yields -1; the return value carries no success information.
                long LRetVal = -1; // to indicate, that it is an invalid return value
                // The scope is bound to the session. If the channel call throws, control leaves
                // this block before Commit, so Commit runs only after the channel call has
                // returned normally.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
                {
                    // Unlike the property setters, this handler has no retry loop and no alive
                    // check. A CommunicationException or SocketException from the channel goes
                    // straight to the caller, and the lock is released as the exception leaves the
                    // block.
                    lock (LockObject) {
                        // Neither sender nor args is read. The clear is identified only by this
                        // panel's OID_Long, ParentId_Long and ServerObjectId, and no local field
                        // or collection is changed here.
                        GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    // Commit runs after the lock block has closed, so threads waiting on
                    // LockObject can proceed while the commit is in progress.
                    LTransactionScope.Commit();
                }
                return LRetVal;
            }
        }
        
        /// <summary>
        /// OnPolygonPointsSwapping is called after PolygonPoints was changed
        /// </summary>
        private long OnPolygonPointsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            // Same structure as the clear handler, with the same -1 result and the same lack of
            // retries; only the channel call and its two extra arguments differ.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnPolygonPointsSwapping")) {
                long LRetVal = -1; // to indicate, that it is an invalid return value
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
                {
                    lock (LockObject) {
                        // args.Value1 and args.Value2 are passed unchanged, in that order, as the
                        // two values of the swap. No bounds check is made here, so any range
                        // checking on the pair happens outside this method.
                        GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    // Skipped when PolygonPointsSwap_Long throws, because the exception leaves the
                    // using block first.
                    LTransactionScope.Commit();
                }
                return LRetVal;
            }
        }
        
        /// <summary>
        /// OnPolygonPointsMoving is called after PolygonPoints was changed
        /// </summary>
        private long OnPolygonPointsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            // Shares the -1 result, the lock and the commit order with the other two handlers; it
            // differs only in calling PolygonPointsMove_Long.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnPolygonPointsMoving")) {
                long LRetVal = -1; // to indicate, that it is an invalid return value
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance))
                {
                    lock (LockObject) {
                        // No translation happens here. For example, args with Value1 = 2 and
                        // Value2 = 5 reach the channel as 2 and then 5, so exchanging the two
                        // fields in the args would send a different move.
                        GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    // Reached only if the move call returned normally; the local PolygonPoints
                    // list itself is not changed by this handler.
                    LTransactionScope.Commit();
                }
                return LRetVal;
            }
        }
        
        #region Properties

        /// <summary>
        /// Panel collection (child panels). Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Panel collection (child panels). Use this object property link to the PanelCollection" +
            ", which works with PanelMatrix objects.  PanelMatrix objects are used when eith" +
            "er a Board or a Panel on a Board contains one or more instances of the same Pane" +
            "l.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PanelMatrix", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token2)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix> ChildPanels {
            // Read-only accessor: there is no setter, so the dictionary reference cannot be
            // replaced through this property.
            get {
                // Returns the stored dictionary itself, not a copy, so callers that add or remove
                // PanelMatrix entries act on this same instance.
                return _fieldChildPanels;
            }
        }
        
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk. (RGB)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Changes an object\'s color in SIPLACE Pro Desk. (RGB)")]
        [System.ComponentModel.DefaultValueAttribute((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color {
            // Reads the cached local value; the getter makes no server call.
            get {
                // Reflects the last write this setter completed, or the field's initial value if
                // no write has succeeded yet.
                return _fieldColor;
            }
            
            set {
                // The scope wraps the whole setter, including the early return, so every path
                // through it is labelled with this property name.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color")) {
                    // System.Drawing.Color.Equals compares the colour's name and state as well as
                    // its ARGB value. For example, Color.Red and Color.FromArgb(255, 255, 0, 0)
                    // are not equal, so changing one to the other still goes through the full
                    // server write.
                    if (_fieldColor.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // A single scope covers all retry attempts, so every try, reconnect and the
                    // final commit belong to one transaction on SessionInstance.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        // The lock is held for the whole retry loop, including any reconnect
                        // waits, so other code locking LockObject on this panel blocks until the
                        // loop ends.
                        lock (LockObject) {
                            // The loop runs only while the counter is below the limit. If
                            // MaxNumberOfRetryAttempts is zero or negative, the body never runs:
                            // nothing is sent and the field keeps its old value.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // The counter is passed by ref, so the helper can advance
                                        // it toward the limit. The loop then tests IsServiceAlive
                                        // again. While IsInitializing is true, this branch is
                                        // bypassed and the write is tried even if the service is
                                        // marked dead.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Runs only after the server call returned. It receives
                                        // _fieldColor before the assignment below, so the value
                                        // recorded under Panel_Color is the previous colour;
                                        // swapping these two lines would record the new value
                                        // instead.
                                        RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Color, this);
                                        // The local field changes only after the server accepted
                                        // the value. A failed call leaves both the field and the
                                        // rollback record untouched.
                                        _fieldColor = value;
                                        // A completed call counts as proof that the connection
                                        // works, which clears any dead flag set earlier in the
                                        // loop.
                                        SessionInstance.IsServiceAlive = true;
                                        // This break is the only way the loop ends with the value
                                        // written; every other path either retries or throws.
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    // The counter is passed by ref, so each communication failure
                                    // can move it toward MaxNumberOfRetryAttempts. The loop then
                                    // retries, starting with the alive check.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    // Socket failures are handled in the same way as communication
                                    // failures and share the same counter, so mixed failures
                                    // together use up one retry budget.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    // Any other exception is logged and then rethrown without a
                                    // retry. Because it leaves the using block before Commit, the
                                    // transaction is not committed.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Reached after the break, and also when the loop ends because the counter
                        // reached the limit. In that second case, Commit still runs even though
                        // the field kept its old value and no exception was thrown here.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys.Right0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Coordinate system, distinguishes an object\'s particular type of coordinate syst" +
            "em (e.g., how the bottomside of a Board is mirrored).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys CoordSys {
            get {
                // Returns the cached enum value; no server read takes place.
                return _fieldCoordSys;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.CoordSys CoordSys")) {
                    // Enum equality compares the underlying values, so assigning the value already
                    // held returns at once, with no transaction, lock or rollback record.
                    if (_fieldCoordSys.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // The scope opens only after the unchanged-value check, so a no-op assignment
                    // creates no transaction at all.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // This loop has the same bound and the same zero-limit behaviour as
                            // the other setters, because it reads the same session limit.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // When the session is dead but initializing, this branch
                                        // is skipped and the cast value below is sent anyway.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // By this point the server has received (int)value, the
                                        // enum's underlying integer. No check is made here that
                                        // value is a defined member, so for example (CoordSys)99
                                        // would be sent as 99.
                                        RollbackManager.Set(_fieldCoordSys, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CoordSys, this);
                                        // The DefaultValueAttribute on this property is metadata
                                        // only; the field holds whatever was assigned, and Right0
                                        // is not applied here.
                                        _fieldCoordSys = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    // Retrying resends the same cast integer. The rollback record
                                    // and the field stay as they were until one attempt succeeds.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    // The log text names the type as ProxyBizTypes.CoordSys, which
                                    // is the label to search for in the logs.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBizTypes.CoordSys CoordSys: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed whether or not the value was written, as in the Color setter;
                        // check _fieldCoordSys afterwards to learn whether the write took effect.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Offset X (mm) vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset X (mm) vector from object\'s origin to zero point of its current position" +
            ". For example, SIPLACE Pro assigns the center of a waffle pack tray to be its o" +
            "rigin for drawing and positioning purposes.  The ZeroPointX Offset is the vecto" +
            "r from that origin to the x coordinate to the lower-left corner of the actual w" +
            "affle pack tray (or tray reserve).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX {
            get {
                // Returns the cached offset in the units the server uses; the getter does no
                // conversion.
                return _fieldOffsetZeroPointX;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointX")) {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So
                    // setting NaN twice is a no-op, and changing 0.0 to -0.0 never reaches the
                    // server.
                    if (_fieldOffsetZeroPointX.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // The scope is created only for a real change, so repeated assignments of the
                    // same offset cost no transaction.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // Each pass of this loop either makes one reconnect attempt or sends
                            // one write.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // A reconnect attempt sends nothing; the write is tried on
                                        // a later pass once IsServiceAlive is true or the session
                                        // is initializing.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_OffsetZeroPointX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old offset is recorded under Panel_OffsetZeroPointX;
                                        // passing a different PropertyId would make undo restore
                                        // the wrong property.
                                        RollbackManager.Set(_fieldOffsetZeroPointX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointX, this);
                                        // The value is stored exactly as passed; there is no
                                        // rounding or range clamping on this side.
                                        _fieldOffsetZeroPointX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    // A communication failure after the server applied the value
                                    // but before the reply arrived still leaves the local field
                                    // old; the next retry sends the same value again.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:double OffsetZeroPointX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed after the loop, under the same rules as the other setters.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Offset Y (mm) vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Y (mm) vector from object\'s origin to 0 point of current position. For exa" +
            "mple, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for " +
            "drawing and positioning purposes.  The ZeroPointY Offset is the vector from that" +
            " origin to the X coordinate to the lower-left corner of the actual waffle pack " +
            "tray (or tray reserve).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY {
            get {
                // Returns the cached Y offset without a server round trip.
                return _fieldOffsetZeroPointY;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointY")) {
                    // Equality is exact. For example, a stored 0.30000000000000004 (from 0.1 +
                    // 0.2) does not equal 0.3, so assigning 0.3 goes through a full write.
                    if (_fieldOffsetZeroPointY.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // The X and Y offsets are written in separate transactions; setting both opens
                    // two scopes, one after the other.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // The Y offset uses its own counter, so a retry budget used up by a
                            // failed X write does not carry over to this setter.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // The same session flags govern every setter, so a
                                        // reconnect triggered here also affects later writes to
                                        // other properties.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_OffsetZeroPointY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Recorded under Panel_OffsetZeroPointY with the previous
                                        // Y value, keeping the X and Y undo entries separate.
                                        RollbackManager.Set(_fieldOffsetZeroPointY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointY, this);
                                        // Updated only after the server call and the rollback
                                        // record, keeping the order used by every setter here.
                                        _fieldOffsetZeroPointY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:double OffsetZeroPointY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Commit follows the loop whether it ended by break or by using up its
                        // retries.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Each BoardSide/Panel can have a fiducial list. Use the FiducialList property to link to the FiducialPlacement Collection, which works with existing local/panel/board/inkspot fiducials.PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Each BoardSide/Panel can have a fiducial list. Use the FiducialList property to l" +
            "ink to the FiducialPlacement Collection, which works with existing local/panel/" +
            "board/inkspot fiducials.PCB fiducials on the parent panel are valid only for tho" +
            "se placements on a child panel for which no local PCB fiducial is defined.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList FiducialList {
            // Read-only accessor: there is no setter, so the FiducialList instance cannot be
            // replaced through this property.
            get {
                // Returns the stored FiducialList object, so changes made through it act on this
                // panel's own instance.
                return _fieldFiducialList;
            }
        }
        
        /// <summary>
        /// A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.  Use the PolygonPoints object property to work with the PolygonPointCollection.Note: PolygonPoints also store coordinates that dictate width and length dimensions of a Panel object (Max: 1000 mm, Min: 50 mm).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("A Polygon Point object holds three-dimensional information relating to a point i" +
            "n the representation of a package form (ComponentShape) in the Package Form edi" +
            "tor of the Desk.  Only X and Y information is currently used.  Use the PolygonP" +
            "oints object property to work with the PolygonPointCollection.Note: PolygonPoin" +
            "ts also store coordinates that dictate width and length dimensions of a Panel o" +
            "bject (Max: 1000 mm, Min: 50 mm).")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PolygonPoint", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolygonPointCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<PolygonPoint> PolygonPoints {
            get {
                // Returns the stored list proxy itself; the clear, swap and move handlers above
                // send those list operations to the channel.
                return _fieldPolygonPoints;
            }
        }
        
        /// <summary>
        /// Height of specified object in mm's.  Ranges for Board/Panel are Default: 1.5 Min: 0.0  Max: 5.0
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1.5D)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Height of specified object in mm\'s.  Ranges for Board/Panel are Default: 1.5 Min" +
            ": 0.0  Max: 5.0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Height {
            get {
                // Returns the cached height without a server round trip.
                return _fieldHeight;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Height")) {
                    // The documented range of 0.0 to 5.0 is not checked here; only an unchanged
                    // value stops the write.
                    if (_fieldHeight.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // Each height change is its own transaction, committed separately from other
                    // property changes.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // The retry bound is read from SessionInstance on every pass, so a
                            // change to MaxNumberOfRetryAttempts during the loop takes effect at
                            // once.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // The reconnect helper may advance LRetryCounter, so a
                                        // long outage can use up the attempts before any write is
                                        // sent.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_Height_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous height is recorded under Panel_Height
                                        // before the field changes.
                                        RollbackManager.Set(_fieldHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Height, this);
                                        // The value is stored as passed. For example, 7.0 is sent
                                        // to the server and cached here even though it lies
                                        // outside the documented maximum of 5.0.
                                        _fieldHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed after the loop, as in the other setters.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = true.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("If a user overlays a bitmap on a board in order to position components on the" +
            " board, the board side needs to be transparent; otherwise, the bitmap would be " +
            "obscured.  True if the board side is Transparent. Default = true.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Transparent {
            get {
                // Returns the cached flag without a server round trip.
                return _fieldTransparent;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Transparent")) {
                    // For a bool, only the opposite value passes this check, so assigning true to
                    // a panel that is already transparent does nothing.
                    if (_fieldTransparent.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // A toggle is one transaction; the flag and TransparencyLevel are committed
                    // independently.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // The loop has the same bound and failure handling as the other
                            // setters.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous flag is recorded under Panel_Transparent
                                        // before the field flips.
                                        RollbackManager.Set(_fieldTransparent, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Transparent, this);
                                        // The DefaultValueAttribute(true) above is metadata; the
                                        // field does not become true unless this setter or some
                                        // initialiser assigns it.
                                        _fieldTransparent = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:bool Transparent: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed after the loop whether or not the flag was written.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// The level of transparency. Is evaluated if Transparent property is set to true.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The level of transparency. Is evaluated if Transparent property is set to true" +
            ".")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TransparencyLevel {
            get {
                // Returns the cached level without a server round trip.
                return _fieldTransparencyLevel;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int TransparencyLevel")) {
                    // Int equality is exact, so assigning the current level returns at once with
                    // no server traffic.
                    if (_fieldTransparencyLevel.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // The level is written even while Transparent is false; this setter does not
                    // consult the flag.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // The loop has the same bound and handling as the other setters.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous level is recorded under
                                        // Panel_TransparencyLevel before the field changes.
                                        RollbackManager.Set(_fieldTransparencyLevel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_TransparencyLevel, this);
                                        // RangeValueAttribute(0, 100) is metadata and is not
                                        // enforced here. For example, 150 or -5 is sent to the
                                        // server and cached unchanged.
                                        _fieldTransparencyLevel = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:int TransparencyLevel: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed after the loop, as in the other setters.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Determines the position correction method the station will use to correct the component positions while placing.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines the position correction method the station will use to correct the " +
            "component positions while placing.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod CorrectionMethod {
            get {
                // Returns the cached enum value without a server round trip.
                return _fieldCorrectionMethod;
            }
            
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.PositionCorrectionMethod CorrectionMethod")) {
                    // Enum equality skips assignments of the current method, with no transaction
                    // or rollback record.
                    if (_fieldCorrectionMethod.Equals(value)) {
                        // no Undo/Redo necessary
                        return;
                    }
                    // One transaction per change, as in the other setters.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope LTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(base.SessionInstance)) {
                        // retry the action if the service connection is faulted
                        int LRetryCounter = 0;
                        
                        lock (LockObject) {
                            // The loop has the same bound and failure handling as the other
                            // setters.
                            while (LRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // service connection lost! try to reconnect
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref LRetryCounter);
                                    }
                                    else {
                                        // Write value to server and update local value
                                        GetChannel().set_CorrectionMethod_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The previous method is recorded under
                                        // Panel_CorrectionMethod after the server has received
                                        // (int)value. No check is made here that value is a
                                        // defined member, so an undefined enum value is sent as
                                        // its raw integer.
                                        RollbackManager.Set(_fieldCorrectionMethod, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CorrectionMethod, this);
                                        // The DefaultValueAttribute naming Undefined is metadata
                                        // only; the field holds only what has been assigned.
                                        _fieldCorrectionMethod = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException LCommunicationException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LCommunicationException, SessionInstance);
                                } catch (System.Net.Sockets.SocketException LSocketcException) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref LRetryCounter, LSocketcException, SessionInstance);
                                } catch (System.Exception LException) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, LException);
                                    // Rethrow the current exception and preserving original stack trace information
                                    throw ;
                                }
                            }
                        }
                        // Committed after the loop, as in every setter here.
                        LTransactionScope.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
