/*
 * Keeps local copies of a component shape's settings for an object on a server and sends each
 * change to that server before accepting it locally. Each getter returns its field without a
 * server call. Each setter returns early when the value is unchanged, opens a TransactionScope on
 * the session, takes LockObject and tries the channel call up to the session's retry limit,
 * checking first that the service is alive. Only after the server call returns is the old value
 * given to RollbackManager and the field updated, and the scope is committed after the lock is
 * released. The reserve type setter also moves parent and sub-object cache links, and two setters
 * run a business rule check after committing.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Linq;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.Common.Proxy.Logging;

   /// <summary>
    /// Physical property for component 
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
                #region Properties

        /// <summary>
        /// For use with 0201 components.  Since 0201 components are extremely small lightweight components, they can actually be picked up without actually contacting the nozzle (proximity-type pick up).
        /// </summary>

        [DefaultValue(PickupMode.WithContact)]
        [Documentation("For use with 0201 components.  Since 0201 components are extremely small lightweight components, they can actually be picked up without actually contacting the nozzle (proximity-type pick up).")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PickupMode PickupMode {
            // Returns the cached field only. Reading never contacts the server, so the value is
            // the last one set successfully through this object or its initial value.
            get
            {
                return this._fieldPickupMode;
            }
            set
            {
                // Equals on the enum means assigning the current mode again returns at once: no
                // transaction, no server call and no rollback entry.
                if (_fieldPickupMode.Equals(value)) { return; }
               // The scope covers the whole retry loop. If an exception is rethrown from inside,
               // control leaves the using block before Commit, and the scope is disposed without
               // being committed.
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // Attempt counter for this one assignment. The helper methods receive it by
                    // reference, so what they do to it decides how many more passes the loop
                    // makes.
                    int count = 0;
                    // Holding LockObject for every attempt keeps the server call, the rollback
                    // record and the field write together. Another thread locking the same object
                    // cannot slip its own write in between them.
                    lock (LockObject)
                    {
                        // The limit comes from the session. With MaxNumberOfRetryAttempts of 3 the
                        // body runs while count is 0, 1 or 2, and a successful call leaves early
                        // through break. With a limit of 0 the body never runs and the field keeps
                        // its old value.
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session marks the service as down and is not
                                // initializing, no call is attempted here. While the session is
                                // initializing, the call is tried even if the service is not
                                // marked alive.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // The helper gets the counter by reference. Continue then
                                    // re-tests the loop condition, so any change it makes to count
                                    // uses up attempts without reaching the server call.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // The enum goes over the wire as its underlying int, addressed by
                                // this object's OID_Long. The call comes first, so if it throws,
                                // the field and the rollback log are left untouched.
                                GetChannel().set_PickupMode_Int_Long(OID_Long, (int) value);
                                // Reads the field before the assignment below, so the rollback log
                                // holds the value being replaced. Swapping these two lines would
                                // record the new value instead.
                                this.RollbackManager.Set(this._fieldPickupMode, PropertyId.ComponentShape_PickupMode, this);
                                this._fieldPickupMode = value;
                                // A call that returned shows the service answers. Setting the flag
                                // lets later setters skip the liveness branch.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // A communication failure is not rethrown here. The helper handles
                                // it with the counter by reference, and the loop then tries again
                                // or stops at the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                // SocketException takes the same path as CommunicationException,
                                // so both transport failures share one retry route.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Any other exception is logged at Error level and rethrown with
                                // throw, which keeps the original stack trace. The field
                                // assignment, the rollback entry and the scope commit are all
                                // skipped.
                                Logger.DoLog("ComponentShape:ProxyBizTypes.PickupMode PickupMode: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Runs outside the lock, once the loop has exited without an exception getting
                    // out of it.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Affects how vacuum checks (to check for the presence of a component) are performed before 0201 pickup.VSM_EARLY_VACUUM: The vacuum is switched on by the head when the top light barrier is triggered.VSM_VACUUM (Default): The vacuum is switched on by the head as soon as the bottom light barrier of the Z axis is activated.
        /// </summary>

        [DefaultValue(VacuumSwitchMode.Vacuum)]
        [Documentation("Affects how vacuum checks (to check for the presence of a component) are performed before 0201 pickup.VSM_EARLY_VACUUM: The vacuum is switched on by the head when the top light barrier is triggered.VSM_VACUUM (Default): The vacuum is switched on by the head as soon as the bottom light barrier of the Z axis is activated.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public VacuumSwitchMode VACSwitchMode {
            // Returns the cached switch mode without contacting the server.
            get
            {
                return this._fieldVACSwitchMode;
            }
            set
            {
                // Same early return as the other enum setters: assigning the current
                // VacuumSwitchMode starts no transaction.
                if (_fieldVACSwitchMode.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    // Locks the same LockObject as every other setter here, so a VACSwitchMode
                    // write cannot run at the same time as a PickupMode write that locks the same
                    // object.
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Sent as its int value through its own channel method. The order
                                // is the same as the other setters: server call, then rollback
                                // record, then field assignment.
                                GetChannel().set_VACSwitchMode_Int_Long(OID_Long, (int) value);
                                // The rollback entry is keyed by
                                // PropertyId.ComponentShape_VACSwitchMode, which tells this
                                // property's old value apart from the other properties' entries.
                                this.RollbackManager.Set(this._fieldVACSwitchMode, PropertyId.ComponentShape_VACSwitchMode, this);
                                this._fieldVACSwitchMode = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Only communication and socket failures reach the retry path. Any
                                // other error ends the setter at once.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // The log text names the property, so an Error entry shows which
                                // setter failed.
                                Logger.DoLog("ComponentShape:ProxyBizTypes.VacuumSwitchMode VACSwitchMode: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop with no business rule check, as for PickupMode.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The actual height of a component.  Notes:      Component body height and lead height contribute to ComponentShape Thickness; however, Thickness is not necessarily the sum of lead length and body height as leads are often mid-mounted on a body. Thickness value is best obtained from a data sheet.      Component length and width is handled via the DIPF object.       If a component's height exceeds 4mm, the component sensor camera can only check for presence of the component.
        /// </summary>

        [RangeValue(0, 65535)]
        [DefaultValue(0)]
        [Documentation("The actual height of a component.  Notes:      Component body height and lead height contribute to ComponentShape Thickness; however, Thickness is not necessarily the sum of lead length and body height as leads are often mid-mounted on a body. Thickness value is best obtained from a data sheet.      Component length and width is handled via the DIPF object.       If a component's height exceeds 4mm, the component sensor camera can only check for presence of the component.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Thickness {
            get
            {
                // Returns the cached thickness; no server call.
                return this._fieldThickness;
            }
            set
            {
                // double.Equals treats two NaN values as equal and 0.0 as equal to -0.0. Setting
                // NaN over NaN, or -0.0 over 0.0, therefore returns without any server call.
                if (_fieldThickness.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as the other setters. While the service is
                                // marked down outside initialization, attempts go to
                                // ForceCheckAlive instead of the channel.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // The (double) cast is an identity conversion. The value goes to
                                // the server exactly as passed, with no rounding or clamping in
                                // this setter, next to a RangeValue of 0 to 65535.
                                GetChannel().set_Thickness_Long(OID_Long, (double) value);
                                // The old thickness, not the new one, is stored so that rolling
                                // back restores what the object held before this assignment.
                                this.RollbackManager.Set(this._fieldThickness, PropertyId.ComponentShape_Thickness, this);
                                this._fieldThickness = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Unlike the catch below, a transport failure does not end the
                                // setter here. The helper and the loop condition decide whether
                                // another attempt follows.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Logged and rethrown, so the caller sees the original exception
                                // while the cached thickness stays at its previous value.
                                Logger.DoLog("ComponentShape:double Thickness: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Reached when the loop exits without a propagated exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// This property defines the component height expected by the component sensor (component height + 10-20%) to account for irregularly-shaped/turned components.
        /// </summary>

        [RangeValue(0, 4)]
        [DefaultValue(0)]
        [Documentation("This property defines the component height expected by the component sensor (component height + 10-20%) to account for irregularly-shaped/turned components.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ThicknessTolerance {
            get
            {
                // Returns the cached tolerance without a server call.
                return this._fieldThicknessTolerance;
            }
            set
            {
                // Equality is exact double comparison, so 0.1 and 0.1000000001 count as different
                // and the second causes a server call.
                if (_fieldThicknessTolerance.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // RangeValue declares 0 to 4 for this property. The setter
                                // compares and sends the value as given, so 3.5 and 5.0 both reach
                                // set_ThicknessTolerance_Long unchanged.
                                GetChannel().set_ThicknessTolerance_Long(OID_Long, (double) value);
                                this.RollbackManager.Set(this._fieldThicknessTolerance, PropertyId.ComponentShape_ThicknessTolerance, this);
                                // Assigned only after the server accepted the value, so the cached
                                // tolerance never runs ahead of the server.
                                this._fieldThicknessTolerance = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Error handling mirrors Thickness: retry through the helper for
                                // transport errors, rethrow for anything else.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // The message names ThicknessTolerance so log readers can tell it
                                // from the Thickness setter, which has the same shape.
                                Logger.DoLog("ComponentShape:double ThicknessTolerance: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop has ended and the lock is released.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// True if. Default: false
        /// </summary>

        [DefaultValue(false)]
        [Documentation("True if. Default: false")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RejectFeeder {
            get
            {
                // Returns the cached flag only.
                return this._fieldRejectFeeder;
            }
            set
            {
                // Assigning the flag's current value is a no-op. Only a real change from false to
                // true or back reaches the server.
                if (_fieldRejectFeeder.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Booleans are sent as they are, without the int conversion used
                                // for the enum properties.
                                GetChannel().set_RejectFeeder_Long(OID_Long, value);
                                this.RollbackManager.Set(this._fieldRejectFeeder, PropertyId.ComponentShape_RejectFeeder, this);
                                this._fieldRejectFeeder = value;
                                // Marks the service alive after a call that returned, just as
                                // every other setter here does.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // A transport failure leaves _fieldRejectFeeder unchanged. The
                                // next pass, if the counter allows one, sends the same value
                                // again.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Non-transport errors are logged and rethrown. No rollback entry
                                // exists for the failed attempt because Set was never reached.
                                Logger.DoLog("ComponentShape:bool RejectFeeder: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop, outside the lock.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Handling information concerning the dipping process of the Component Shape
        /// </summary>

        [Documentation("Handling information concerning the dipping process of the Component Shape")]
        [TypeConverter(typeof(ExpandableObjectConverter))]

        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public DipHandlingInfo DipHandlingInfo {
            get
            {
                // This property has no setter. Callers get the held DipHandlingInfo object itself
                // and cannot replace it through this property, and reading it starts no
                // transaction.
                return this._fieldDipHandlingInfo;
            }
        }
        
        /// <summary>
        /// Reference to the default ReserveType associated with this ComponentShape.
        /// </summary>

        [Documentation("Reference to the default ReserveType associated with this ComponentShape.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]

        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public IReserveType DefaultReserveType {
            get
            {
                // Returns the current reference, which may be null. No server call is made.
                return this._fieldDefaultReserveType;
            }
            set
            {
                // The early return needs a non-null current value. When both the field and value
                // are null, the setter still runs and sends null to the server, recording null in
                // the rollback log.
                if (_fieldDefaultReserveType != null && _fieldDefaultReserveType.Equals(value)) { return; }
                // Checks value against this object's session before any transaction or lock. An
                // exception from here leaves the server, the field and the rollback log untouched.
                ValidateObjectSessionInstances(value);
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        // The retry loop has the same limits as the primitive setters. Each pass
                        // repeats the detach step below, because the field is only replaced after
                        // a call that returns.
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // While the service is marked down outside initialization, the
                                    // old reference is not detached, because continue skips the
                                    // rest of the pass.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Detaches the old object before the server call whenever the
                                // reference really changes, including a change to null. After a
                                // transport failure the field still holds the old object, so the
                                // next pass detaches it again.
                                if (_fieldDefaultReserveType != null && !ReferenceEquals(_fieldDefaultReserveType, value))
                                {
                                    ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                // Non-null value: link to the new object by its OID_Long. Null
                                // value: clear the link on the server.
                                if (value != null)
                                {
                                    // Only the referenced object's OID_Long is sent, not the
                                    // object, so the server resolves the reference by id.
                                    GetChannel().set_DefaultReserveType_Long(OID_Long, value.OID_Long);
                                    // Records the old reference, possibly null, so a rollback can
                                    // restore the previous link.
                                    this.RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this);
                                    // The field is set before SetParent and
                                    // AddToServerObjectSubObjectCache, so both calls act on the
                                    // new object through the field.
                                    _fieldDefaultReserveType = value;
                                    ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
                                    ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Null is passed as the id, which clears the reference on the
                                    // server for this OID_Long.
                                    GetChannel().set_DefaultReserveType_Long(OID_Long, null);
                                    // Records the old reference even on the null branch, so
                                    // clearing the link can be rolled back as well.
                                    this.RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this);
                                // The old object was already detached above when it was non-null,
                                // so only the field needs clearing here.
                                _fieldDefaultReserveType = null;
                                }

                                // Set on both branches, since either way a server call returned.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // A transport failure can happen after the old object was
                                // detached. The retry then repeats detach and send with the same
                                // value.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Rethrown after logging. OnBusinessRuleCheckSetDefaultReserveType
                                // below is then not reached.
                                Logger.DoLog("ComponentShape:ProxyBizi.IReserveType DefaultReserveType: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits after the lock is released, before the business rule check runs.
                    transactionScope.Commit();
                }
                // Runs after the commit and outside the lock, and only when neither the early
                // return nor a rethrown exception ended the setter first.
                OnBusinessRuleCheckSetDefaultReserveType();
            }
        }
        
        /// <summary>
        /// Specifies the presence test to be used before placing the ComponentShape.
        /// </summary>

        [DefaultValue(ComponentPresenceCheckMode.PresenceOnly)]
        [Documentation("Specifies the presence test to be used before placing the ComponentShape.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ComponentPresenceCheckMode TestModeBeforePlacement {
            get
            {
                // Returns the cached mode without a server call.
                return this._fieldTestModeBeforePlacement;
            }
            set
            {
                // An unchanged mode returns here, so the business rule check at the end also does
                // not run.
                if (_fieldTestModeBeforePlacement.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Sent as the enum's int value, in the same order as the other
                                // enum setters: server call, rollback record, field assignment.
                                GetChannel().set_TestModeBeforePlacement_Int_Long(OID_Long, (int) value);
                                this.RollbackManager.Set(this._fieldTestModeBeforePlacement, PropertyId.ComponentShape_TestModeBeforePlacement, this);
                                this._fieldTestModeBeforePlacement = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Transport errors go to the shared helper. Any other exception
                                // ends the setter before the business rule check.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Log text names TestModeBeforePlacement, so a failure here can be
                                // told apart from TestModeAfterPickup.
                                Logger.DoLog("ComponentShape:ProxyBizTypes.ComponentPresenceCheckMode TestModeBeforePlacement: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commit comes first, so the business rule check below sees the committed
                    // value in the field.
                    transactionScope.Commit();
                }
                // Runs after the transaction and outside the lock, only when the value changed and
                // no exception escaped.
                OnBusinessRuleCheckSetTestModeBeforePlacement();
            }
        }
        
        /// <summary>
        /// Specifies the presence test to be used after picking up the ComponentShape.
        /// </summary>

        [DefaultValue(PickupComponentPresenceCheckMode.PresenceOnly)]
        [Documentation("Specifies the presence test to be used after picking up the ComponentShape.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PickupComponentPresenceCheckMode TestModeAfterPickup {
            get
            {
                // Returns the cached mode only.
                return this._fieldTestModeAfterPickup;
            }
            set
            {
                // Compares PickupComponentPresenceCheckMode values. Assigning the current value is
                // a no-op.
                if (_fieldTestModeAfterPickup.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // The int sent is the underlying value of
                                // PickupComponentPresenceCheckMode, a separate enum from the
                                // placement check mode.
                                GetChannel().set_TestModeAfterPickup_Int_Long(OID_Long, (int) value);
                                // Keyed by PropertyId.ComponentShape_TestModeAfterPickup, so its
                                // rollback entry stays apart from the placement check mode's.
                                this.RollbackManager.Set(this._fieldTestModeAfterPickup, PropertyId.ComponentShape_TestModeAfterPickup, this);
                                this._fieldTestModeAfterPickup = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Same retry handling for communication and socket failures as
                                // every setter here.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Non-transport errors are logged and rethrown, leaving the cached
                                // mode as it was.
                                Logger.DoLog("ComponentShape:ProxyBizTypes.PickupComponentPresenceCheckMode TestModeAfterPickup: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits with no business rule check afterwards, unlike
                    // TestModeBeforePlacement.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// True if. Default: falseUsed for tantal components on X feeders. If set, the station will stop after a pickup error to prevent cutting into such a component.
        /// </summary>

        [DefaultValue(false)]
        [Documentation("True if. Default: falseUsed for tantal components on X feeders. If set, the station will stop after a pickup error to prevent cutting into such a component.")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool StopAfterPickupError {
            get
            {
                // Returns the cached flag without a server call.
                return this._fieldStopAfterPickupError;
            }
            set
            {
                // Only an actual change of the flag opens a transaction.
                if (_fieldStopAfterPickupError.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Sent as a plain bool through set_StopAfterPickupError_Long.
                                GetChannel().set_StopAfterPickupError_Long(OID_Long, value);
                                this.RollbackManager.Set(this._fieldStopAfterPickupError, PropertyId.ComponentShape_StopAfterPickupError, this);
                                // Updated only after the server call returned, so the cached flag
                                // never shows a value the server did not take.
                                this._fieldStopAfterPickupError = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // A communication failure leaves the flag unchanged and lets the
                                // loop retry under the session's limit.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Logged at Error level, then rethrown to the caller with its
                                // original stack trace.
                                Logger.DoLog("ComponentShape:bool StopAfterPickupError: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop ends without a propagated exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Used for MeasurementDepth attribute of Vision DIPF leaded components: lead inspection, BGAs: ball inspection, chips: dimension control
        /// </summary>

        [DefaultValue(false)]
        [Documentation("Used for MeasurementDepth attribute of Vision DIPF leaded components: lead inspection, BGAs: ball inspection, chips: dimension control")]

        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DoInspection {
            get
            {
                // Returns the cached flag only.
                return this._fieldDoInspection;
            }
            set
            {
                // Returns early for an unchanged flag, so toggling to the same value costs no
                // server round trip.
                if (_fieldDoInspection.Equals(value)) { return; }
               using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    lock (LockObject)
                    {
                        while (count < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                                    continue;
                                }
                                // Sent as a plain bool, addressed by OID_Long like every other
                                // property here.
                                GetChannel().set_DoInspection_Long(OID_Long, value);
                                this.RollbackManager.Set(this._fieldDoInspection, PropertyId.ComponentShape_DoInspection, this);
                                this._fieldDoInspection = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException mForceEx)
                            {
                                // Transport failures loop back through the shared helper. The
                                // attempt budget is the session's, not one per property.
                                ReliableChannelHelper.HandleCommunicationError(ref count, mForceEx, this.SessionInstance);
                            }
                            catch (SocketException mSe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, mSe, this.SessionInstance);
                            }
                            catch (Exception mE)
                            {
                                // Any other exception is logged and rethrown, skipping the field
                                // write, the rollback entry and the commit.
                                Logger.DoLog("ComponentShape:bool DoInspection: Got exception!",
                                             Logger.LogLevel.Error, mE);
                                throw;
                            }
                        }
                    }
                    // Commits after the lock is released. No business rule check follows this
                    // property.
                    transactionScope.Commit();
                }
            }
        }
        #endregion
    }
}
