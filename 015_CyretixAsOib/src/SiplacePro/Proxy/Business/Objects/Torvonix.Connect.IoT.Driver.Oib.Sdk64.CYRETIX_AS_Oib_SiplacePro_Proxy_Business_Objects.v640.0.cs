/*
 * Keeps a client-side copy of one CAD import format record held by a remote SIPLACE Pro service,
 * addressed by OID_Long, and writes each change through to that service. Every property setter
 * follows one path: return early if unchanged, open a TransactionScope on SessionInstance, take
 * LockObject, retry the remote set call, record the previous value with RollbackManager, update
 * the cached field, and commit. Getters only read cached fields and never contact the service. Two
 * private handlers forward removal of one illegal-character entry, or of all of them, to the
 * channel without a retry loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Data structure type that provides methods to read, write, and
    /// delete information about imported CAD data in SIPLACE Pro.
    /// This includes setting coordinates for the created data origin 
    /// (0,0), determining the string to be inserted when illegal
    /// characters are removed, naming the imported component-specific 
    /// package form, and other configuration tasks.
    /// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Handler for removing illegal characters from an imported CAD file.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="args">Optional arguments used for event handling.</param>
        private long OnSystemIllegalCharsRemoving(object sender, DictionaryChangeArgs args) {
            // The scope is named after the method, so log entries written during the remote call
            // carry this handler's name as context.
            using (new Log4NetRuntimeContextScope(nameof(OnSystemIllegalCharsRemoving))) {
                // Nothing below reassigns this variable, so any normal return of the handler
                // yields -1 regardless of what the server did.
                long oidLong = -1;
                // Opened before the lock and committed after it is released; this handler has no
                // catch or retry, so if the channel call throws, Commit is skipped, the scope is
                // disposed uncommitted and the exception goes back to whoever raised the change.
                using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                    // The property setters lock the same object around their remote calls, so this
                    // call cannot interleave with a property write on the same instance.
                    lock (LockObject) {
                        // The dictionary key names the entry to remove; the (string) cast throws
                        // InvalidCastException for a key of any other type and passes a null key
                        // through as null.
                        this.GetChannel().SystemIllegalCharsRemove_Long(this.OID_Long, (string)args.Key);
                    }
                    // Reached only when the remote call returned without throwing.
                    modificationTransactionScope.Commit();
                }
                // Returned after the transaction scope has been committed and disposed.
                return oidLong;
            }
        }

        /// <summary>
        /// Handler for clearing illegal characters from an imported CAD file.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="args">Optional arguments used for event handling.</param>
        private long OnSystemIllegalCharsClearing(object sender, DictionaryChangeArgs args) {
            // Same scope naming as the remove handler, here with this handler's name.
            using (new Log4NetRuntimeContextScope(nameof(OnSystemIllegalCharsClearing))) {
                // As in the remove handler, this stays -1 and is what the caller receives.
                long oidLong = -1;
                // Same transaction rule as the remove handler: a throwing channel call skips
                // Commit and the exception propagates uncaught.
                using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                    // Shares LockObject with the setters, so a clear waits for any property write
                    // in progress on this instance.
                    lock (LockObject) {
                        // Unlike the remove handler, args is not read at all; only OID_Long goes
                        // to the channel.
                        this.GetChannel().SystemIllegalCharsClear_Long(this.OID_Long);
                    }
                    // Reached only when the clear call returned without throwing.
                    modificationTransactionScope.Commit();
                }
                // Returned after the transaction has been committed.
                return oidLong;
            }
        }

        /// <summary>
        /// Corrective positioning required to translate placement list x values for the bottom side of a 
        /// Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Corrective positioning required to translate placement list x values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomOffsetX {
            // Returns the cached field with no round trip; the setter below changes it only after
            // the server accepted a new value.
            get {
                return _fieldBottomOffsetX;
            }
            // Every setter in this class repeats this pattern; only the field, channel method,
            // property id and log text differ.
            set {
                // Scope name built at runtime: nameof(Double) is "Double", lowered to "double",
                // giving "set_double BottomOffsetX".
                using (new Log4NetRuntimeContextScope($"set_{nameof(Double).ToLowerInvariant()} {nameof(BottomOffsetX)}")) {
                    // double.Equals treats two NaN values as equal and 0.0 as equal to -0.0, so
                    // setting NaN over NaN, or -0.0 over 0.0, returns here with no transaction, no
                    // server call and no rollback entry.
                    if (_fieldBottomOffsetX.Equals(value)) { 
                        return; 
                    }
                    // Opened outside the lock so Commit can run after the lock is released; any
                    // exception leaving this block skips Commit and the scope is disposed
                    // uncommitted.
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        // The counter is passed by ref to ReliableChannelHelper; the loop body
                        // never increments it itself, so only those helpers move it toward
                        // SessionInstance.MaxNumberOfRetryAttempts.
                        var retryAttempt = 0;
                        // The lock spans the whole retry loop, including remote calls and liveness
                        // checks, so other writers to this instance wait until this write
                        // succeeds, runs out of attempts or throws.
                        lock (LockObject) {
                            // Exits through the break after a successful send or when retryAttempt
                            // reaches the limit; if it ends by the limit, the cached field and the
                            // rollback log are left as they were.
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // While the session is marked dead and is not initializing, no
                                    // send is tried; this iteration asks the helper to recheck the
                                    // service and the next one re-tests these flags. During
                                    // initialization the send goes ahead even if the service is
                                    // not yet marked alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Sent first so that a failing call leaves both the cached
                                        // field and the rollback log untouched.
                                        this.GetChannel().set_BottomOffsetX_Long(this.OID_Long, value);
                                        // Runs before the assignment below, so RollbackManager
                                        // receives the previous value with the property id and
                                        // this instance; moving from 0 to 1.5 records 0.
                                        RollbackManager.Set(_fieldBottomOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetX, this);
                                        // Cache updated only once the server has taken the value,
                                        // so the getter does not report a value that never reached
                                        // the server.
                                        _fieldBottomOffsetX = value;
                                        // A successful call shows the service is reachable, so the
                                        // next write goes straight to the send instead of the
                                        // liveness check.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the retry loop; without it the same value would
                                        // be sent again on the next iteration.
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    // Transport failures, whether from the send or from the
                                    // liveness check, go to the helper with the counter and
                                    // session, and the loop then tries again.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    // Socket-level errors take the same retry path as
                                    // CommunicationException.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Any other exception ends the retries at once and is logged
                                    // at Error level under the tag "CadWizardFormat:double
                                    // BottomOffsetX".
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:{nameof(Double).ToLowerInvariant()} {nameof(BottomOffsetX)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    // The bare throw keeps the original stack trace; the lock is
                                    // released and the transaction scope disposed without Commit
                                    // on the way out.
                                    throw;
                                }
                            }
                        }
                        // Runs after the lock is released, both after a successful write and after
                        // the loop has used up its attempts.
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Corrective positioning required to translate placement list y values for the bottom side of a board
        /// imported via CAD file to SIPLACE Pro (not all boards have bottom sides).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Corrective positioning required to translate placement list y values for the bottom side of a board imported via CAD file to SIPLACE Pro (not all boards have bottom sides).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomOffsetY {
            // Cached separately from the X offset; setting both means two setter calls, each with
            // its own TransactionScope and channel call.
            get {
                return _fieldBottomOffsetY;
            }
            set {
                // Yields the scope name "set_double BottomOffsetY".
                using (new Log4NetRuntimeContextScope($"set_{nameof(Double).ToLowerInvariant()} {nameof(BottomOffsetY)}")) {
                    // Same double.Equals rule as the X offset: NaN over NaN, or -0.0 over 0.0, is
                    // not sent.
                    if (_fieldBottomOffsetY.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Sends only the Y offset; the X value on the server is
                                        // not touched by this call.
                                        this.GetChannel().set_BottomOffsetY_Long(this.OID_Long, value);
                                        // The property id keeps this rollback entry apart from the
                                        // one recorded for the X offset.
                                        RollbackManager.Set(_fieldBottomOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetY, this);
                                        _fieldBottomOffsetY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under the tag "CadWizardFormat:double BottomOffsetY"
                                    // before the rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:{nameof(Double).ToLowerInvariant()} {nameof(BottomOffsetY)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0
        /// </summary>
        [DefaultValue(0)]
        [Documentation("User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int UnitType {
            // Returns the cached integer code without contacting the server.
            get {
                return _fieldUnitType;
            }
            set {
                // Unlike the double setters, the scope name here is a literal, "set_int UnitType",
                // not built with nameof.
                using (new Log4NetRuntimeContextScope($"set_int {nameof(UnitType)}")) {
                    // int.Equals is a plain value comparison, so only a different number goes on
                    // to the server.
                    if (_fieldUnitType.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Any int, negatives included, is passed to the channel as
                                        // is; this setter does no range check of its own.
                                        this.GetChannel().set_UnitType_Long(this.OID_Long, value);
                                        // Records the old code, e.g. 0 when the first change is
                                        // made from the declared default of 0.
                                        RollbackManager.Set(_fieldUnitType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_UnitType, this);
                                        _fieldUnitType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // The log tag here is "CadWizardFormat:int UnitType".
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:int {nameof(UnitType)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors 
        /// by changing x and y coordinates of depicted figures.  For instance, if you desired to view a 
        /// component shape with more detail, use factors greater than 1.0.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors by changing x and y coordinates of depicted figures.  For instance, if you desired to view a component shape with more detail, use factors greater than 1.0.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double UnitMultiplier {
            // Returns the cached factor; its DefaultValue attribute is 1, whereas the offsets
            // declare 0.
            get {
                return _fieldUnitMultiplier;
            }
            set {
                // Yields "set_double UnitMultiplier".
                using (new Log4NetRuntimeContextScope($"set_{nameof(Double).ToLowerInvariant()} {nameof(UnitMultiplier)}")) {
                    // Writing 1 over 1.0 is no change, since both are the same double; only a
                    // different numeric value, or a NaN over a number, passes this check.
                    if (_fieldUnitMultiplier.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // The factor goes to the server unchanged; zero and
                                        // negative factors are not rejected here.
                                        this.GetChannel().set_UnitMultiplier_Long(this.OID_Long, value);
                                        // The rollback entry holds the factor in effect before
                                        // this write.
                                        RollbackManager.Set(_fieldUnitMultiplier, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_UnitMultiplier, this);
                                        _fieldUnitMultiplier = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:double UnitMultiplier" before
                                    // the rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:{nameof(Double).ToLowerInvariant()} {nameof(UnitMultiplier)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// True creates a component during CAD file import.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True creates a component during CAD file import.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CreateComponent {
            // Returns the cached flag with no round trip.
            get {
                return _fieldCreateComponent;
            }
            set {
                // Yields "set_bool CreateComponent".
                using (new Log4NetRuntimeContextScope($"set_bool {nameof(CreateComponent)}")) {
                    // For a bool only an actual flip passes this check, so repeated writes of the
                    // same flag cost nothing.
                    if (_fieldCreateComponent.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Sends the new flag; the CreatePackageForm flag is
                                        // neither read nor changed here.
                                        this.GetChannel().set_CreateComponent_Long(this.OID_Long, value);
                                        // The rollback entry stores the opposite of the new value,
                                        // since only a flip reaches this line.
                                        RollbackManager.Set(_fieldCreateComponent, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CreateComponent, this);
                                        _fieldCreateComponent = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:bool CreateComponent" before
                                    // the rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:bool {nameof(CreateComponent)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// 'True' create a package form (also called component shape) during CAD file import.  User-defined
        /// values.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("'True' create a package form (also called component shape) during CAD file import.  User-defined values.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CreatePackageForm {
            // Returns the cached flag; it is kept independently of CreateComponent.
            get {
                return _fieldCreatePackageForm;
            }
            set {
                // Yields "set_bool CreatePackageForm".
                using (new Log4NetRuntimeContextScope($"set_bool {nameof(CreatePackageForm)}")) {
                    // As with CreateComponent, only a flip of the flag goes further.
                    if (_fieldCreatePackageForm.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Sends only this flag; no other property of the record is
                                        // written by this call.
                                        this.GetChannel().set_CreatePackageForm_Long(this.OID_Long, value);
                                        // Recorded under CadWizardFormat_CreatePackageForm,
                                        // distinct from the CreateComponent id.
                                        RollbackManager.Set(_fieldCreatePackageForm, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CreatePackageForm, this);
                                        _fieldCreatePackageForm = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:bool CreatePackageForm" before
                                    // the rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:bool {nameof(CreatePackageForm)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Enables you to replace illegal characters with 'legal' characters in Cad file data.
        /// </summary>
        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Enables you to replace illegal characters with 'legal' characters in Cad file data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LegalChars {
            // Returns the cached string reference without contacting the server.
            get {
                return _fieldLegalChars;
            }
            set {
                // nameof(String) lowered gives "string", so the scope name is "set_string
                // LegalChars".
                using (new Log4NetRuntimeContextScope($"set_{nameof(String).ToLowerInvariant()} {nameof(LegalChars)}")) {
                    // String.Equals(string) compares ordinally and case-sensitively, so changing
                    // "ab" to "AB" counts as a change and is sent; a null value compares unequal
                    // to a non-null field and is sent on.
                    if (_fieldLegalChars.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // The whole string is sent in one call; this setter makes
                                        // no length check of its own.
                                        this.GetChannel().set_LegalChars_Long(this.OID_Long, value);
                                        // Receives the previous string before the field is
                                        // replaced, so the earlier text stays available to the
                                        // rollback manager.
                                        RollbackManager.Set(_fieldLegalChars, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_LegalChars, this);
                                        _fieldLegalChars = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:string LegalChars" before the
                                    // rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:{nameof(String).ToLowerInvariant()} {nameof(LegalChars)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note:
        /// SIPLACE Pro Desk's user interface does not display user comments at this time.
        /// </summary>
        [RangeValue(125)]
        [DefaultValue("")]
        [Documentation("Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note: SIPLACE Pro Desk's user interface does not display user comments at this time.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CommentLine {
            // Returns the cached comment text.
            get {
                return _fieldCommentLine;
            }
            set {
                // Yields "set_string CommentLine".
                using (new Log4NetRuntimeContextScope($"set_{nameof(String).ToLowerInvariant()} {nameof(CommentLine)}")) {
                    // Same ordinal, case-sensitive comparison as LegalChars; a change of letter
                    // case alone is sent to the server.
                    if (_fieldCommentLine.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Sends the full comment text; no length check is made
                                        // here.
                                        this.GetChannel().set_CommentLine_Long(this.OID_Long, value);
                                        // The rollback entry holds the comment text in place
                                        // before this write.
                                        RollbackManager.Set(_fieldCommentLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CommentLine, this);
                                        _fieldCommentLine = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:string CommentLine" before the
                                    // rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:{nameof(String).ToLowerInvariant()} {nameof(CommentLine)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period
        /// will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, 
        /// setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0
        /// </summary>
        [DefaultValue(46)]
        [Documentation("Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Radix {
            // Returns the cached code; its DefaultValue attribute is 46.
            get {
                return _fieldRadix;
            }
            set {
                // Yields the literal scope name "set_int Radix".
                using (new Log4NetRuntimeContextScope($"set_int {nameof(Radix)}")) {
                    // Plain integer comparison; writing the current code again sends nothing.
                    if (_fieldRadix.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // The integer code is passed through unchanged; which
                                        // codes the server accepts is not checked in this setter.
                                        this.GetChannel().set_Radix_Long(this.OID_Long, value);
                                        // Records the code that was in effect before this write.
                                        RollbackManager.Set(_fieldRadix, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_Radix, this);
                                        _fieldRadix = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:int Radix" before the rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:int {nameof(Radix)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column position of Reference Designator data in CAD file to be imported.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Column position of Reference Designator data in CAD file to be imported.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int RefDesPos {
            // Returns the cached column position.
            get {
                return _fieldRefDesPos;
            }
            set {
                // Yields "set_int RefDesPos".
                using (new Log4NetRuntimeContextScope($"set_int {nameof(RefDesPos)}")) {
                    // Only a different position passes; re-setting the same column is a no-op.
                    if (_fieldRefDesPos.Equals(value)) { 
                        return; 
                    }
                    using (var modificationTransactionScope = new TransactionScope(SessionInstance)) {
                        var retryAttempt = 0;
                        lock (LockObject) {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    } else {
                                        // Any int, including zero and negatives, is sent to the
                                        // channel without a local check.
                                        this.GetChannel().set_RefDesPos_Long(this.OID_Long, value);
                                        // The rollback entry stores the column position in effect
                                        // before this write.
                                        RollbackManager.Set(_fieldRefDesPos, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_RefDesPos, this);
                                        _fieldRefDesPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (CommunicationException ce) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                } catch (SocketException se) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                } catch (Exception exception) {
                                    // Logged under "CadWizardFormat:int RefDesPos" before the
                                    // rethrow.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(CadWizardFormat)}:int {nameof(RefDesPos)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // As in every setter here, Commit runs outside the lock and is skipped
                        // only when an exception leaves the block.
                        modificationTransactionScope.Commit();
                    }
                }
            }
        }
    }
}
